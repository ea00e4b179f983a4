#!/usr/bin/env python3
# Stand-in for the ordering platforms' servers (NetPincér, ÉhenHalok, the web shops): serves the orders placed in its
# data folder, per API key, at the addresses the program calls, and writes each confirm, reject and delete it receives
# to DIR/naplo.txt ("platform action key id" a line).
# Usage: python3 platform.py PORT DIR   (the program's settings netpincerurl, ehenhalokurl, honlapurl = http://127.0.0.1:PORT)
# Data folder (an order's list date is its file's time; a list holds every order placed, confirmed or not):
#   DIR/netpincer/KEY/rendelesek/TXID.xml   NetPincér order detail (xmldeserdeta); /xml/v2/list, detail, confirm
#   DIR/ehenhalok/KEY/rendelesek/TXID.xml   ÉhenHalok order detail (xmldeserdeta); /xml/v1/list, detail, confirm, reject
#   DIR/honlap/KEY/rendelesek/ID.xml        web shop of the fsorder.php kind (xmldeserdeta); fsorder.php list, do=detail
#   DIR/honlap/KEY/rendelesek/ID.json       web shop of the orders.json kind (ordertype); orders.json lists the orders of
#                                           every key, the export page's order_id_for_delete deletes one of KEY
# A platform's menu for a key, beside rendelesek/ (minta/ holds one of each):
#   DIR/netpincer/KEY/menu.xml              NetPincér menu (xmldeser); /xml/v2/menu
#   DIR/ehenhalok/KEY/items.xml             ÉhenHalok items (ehendeser); /xml/v1/items
#   DIR/honlap/KEY/menu.json                web shop menu (hpmenutype); the export page without order_id_for_delete
import glob
import json
import os
import sys
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse, parse_qs
from xml.sax.saxutils import escape

MAPPA = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "adat")


def rendelesek(platform, kulcs, kiterjesztes, legujabbelol=False):
    """The order files of the key, oldest first (newest first when asked)."""
    fajlok = glob.glob(os.path.join(MAPPA, platform, glob.escape(kulcs), "rendelesek", "*" + kiterjesztes))
    return sorted(fajlok, key=lambda f: (os.stat(f).st_mtime_ns, f), reverse=legujabbelol)


def lista(fajlok):
    sorok = ["<xmldesertran>"]
    for f in fajlok:
        datum = time.strftime("%Y-%m-%d %H:%M:%S", time.localtime(os.path.getmtime(f)))
        sorok.append(" <transaction><id>%s</id><date>%s</date></transaction>"
                     % (escape(os.path.splitext(os.path.basename(f))[0]), datum))
    sorok.append("</xmldesertran>")
    return '<?xml version="1.0" encoding="UTF-8"?>\n' + "\n".join(sorok) + "\n"


def honlapfajl(kulcs, *ut):
    """The web shop's file of the key, else that of any key (some addresses the code asks with its one fixed key)."""
    return (glob.glob(os.path.join(MAPPA, "honlap", glob.escape(kulcs), *ut)) or
            glob.glob(os.path.join(MAPPA, "honlap", "*", *ut)) or [""])[0]


def naplo(*szavak):
    with open(os.path.join(MAPPA, "naplo.txt"), "a", encoding="utf-8") as f:
        f.write(" ".join(szavak) + "\n")


class Kezelo(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        q = {k: v[0] for k, v in parse_qs(url.query).items()}
        ut = url.path.rstrip("/")
        kulcs = q.get("api-key", q.get("key", ""))
        tx = q.get("tx_id", q.get("id", ""))
        platform = {"/xml/v2": "netpincer", "/xml/v1": "ehenhalok"}.get(ut.rsplit("/", 1)[0])
        muvelet = ut.rsplit("/", 1)[-1]
        if platform and muvelet == "list":
            return self.valasz(lista(rendelesek(platform, kulcs, ".xml", platform == "ehenhalok")))
        if platform and muvelet == "detail":
            return self.fajl(os.path.join(MAPPA, platform, kulcs, "rendelesek", tx + ".xml"))
        if platform and muvelet in ("confirm", "reject"):
            naplo(platform, muvelet, kulcs, tx)
            return self.valasz("<status>ok</status>\n")
        if platform and muvelet in ("menu", "items"):
            return self.fajl(os.path.join(MAPPA, platform, kulcs, muvelet + ".xml"))
        if ut.endswith("/fsorder.php") and q.get("do", "list") == "list":
            return self.valasz(lista(rendelesek("honlap", kulcs, ".xml")))
        if ut.endswith("/fsorder.php") and q.get("do") == "detail":
            # fruit_241 and fruit_550 ask every detail with the code's one key: the order of that id under any key.
            return self.fajl(honlapfajl(kulcs, "rendelesek", glob.escape(tx) + ".xml"))
        if ut.endswith("/json_data_export/orders.json"):
            rendeles = []
            for f in sorted(glob.glob(os.path.join(MAPPA, "honlap", "*", "rendelesek", "*.json")), key=os.path.getmtime):
                with open(f, encoding="utf-8") as r:
                    rendeles.append(json.load(r))
            return self.valasz(json.dumps({"order": rendeles}, ensure_ascii=False), "application/json")
        if ut.endswith("/wc-json-data-export-developer-page") and "order_id_for_delete" in q:
            tx = q["order_id_for_delete"]
            naplo("honlap", "delete", kulcs, tx)
            fajl = os.path.join(MAPPA, "honlap", kulcs, "rendelesek", tx + ".json")
            if os.path.isfile(fajl):
                os.remove(fajl)
            return self.valasz("ok\n")
        if ut.endswith("/wc-json-data-export-developer-page"):
            # the menu is asked with the code's one key (WEBSHOP_EXPORT_KEY)
            return self.fajl(honlapfajl(kulcs, "menu.json"), "application/json")
        self.send_error(404)

    def fajl(self, ut, tipus="application/xml"):
        if not os.path.isfile(ut):
            return self.send_error(404)
        with open(ut, encoding="utf-8") as f:
            self.valasz(f.read(), tipus)

    def valasz(self, szoveg, tipus="application/xml"):
        body = szoveg.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", tipus + "; charset=UTF-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8932
    os.makedirs(MAPPA, exist_ok=True)
    szerver = ThreadingHTTPServer(("127.0.0.1", port), Kezelo)
    print("listening", port, flush=True)
    szerver.serve_forever()
