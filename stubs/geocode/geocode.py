#!/usr/bin/env python3
# Stand-in for the geocoding web service (keres.cs): answers GET .../geocode/xml?address=... with the geocode XML reply, from the address table cimek.tsv beside it; ZERO_RESULTS for an address it does not know.
# Usage: python3 geocode.py [port]   (default 8931; the program's setting geocodeurl = http://127.0.0.1:<port>/maps/api/geocode/xml)
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse, parse_qs
from xml.sax.saxutils import escape

TABLA = os.path.join(os.path.dirname(os.path.abspath(__file__)), "cimek.tsv")


def normal(cim):
    return " ".join(cim.lower().split())


def keres(cim):
    """Returns (formatted address, lat, lng) of the address in the table, or None."""
    with open(TABLA, encoding="utf-8") as f:
        for sor in f:
            if not sor.strip() or sor.startswith("#"):
                continue
            nev, lat, lng = sor.rstrip("\n").split("\t")
            if normal(nev) == normal(cim):
                return nev, lat, lng
    return None


class Kezelo(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        if not url.path.endswith("/geocode/xml"):
            self.send_error(404)
            return
        cim = parse_qs(url.query).get("address", [""])[0]
        talalat = keres(cim) if cim.strip() else None
        if talalat is None:
            valasz = "<GeocodeResponse>\n <status>ZERO_RESULTS</status>\n</GeocodeResponse>\n"
        else:
            nev, lat, lng = talalat
            valasz = ("<GeocodeResponse>\n <status>OK</status>\n <result>\n  <type>street_address</type>\n"
                      "  <formatted_address>%s</formatted_address>\n  <geometry>\n   <location>\n"
                      "    <lat>%s</lat>\n    <lng>%s</lng>\n   </location>\n   <location_type>ROOFTOP</location_type>\n"
                      "  </geometry>\n </result>\n</GeocodeResponse>\n") % (escape(nev), lat, lng)
        body = ('<?xml version="1.0" encoding="UTF-8"?>\n' + valasz).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/xml; charset=UTF-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8931
    ThreadingHTTPServer(("127.0.0.1", port), Kezelo).serve_forever()
