#!/usr/bin/env python3
# Stand-in for the update server (autoupdate.cs): serves the files of a folder, and as fruitdelivery.md5 their md5
# manifest in the form autoupdate reads ("<md5> *<path>" a line), computed from the files when it starts.
# Usage: python3 update.py PORT DIR   (the program's setting updateurl = http://127.0.0.1:<port>/)
import hashlib
import os
import sys
from functools import partial
from http.server import SimpleHTTPRequestHandler, ThreadingHTTPServer


def manifest(mappa):
    sorok = []
    for gyoker, _, fajlok in sorted(os.walk(mappa)):
        for nev in sorted(fajlok):
            ut = os.path.join(gyoker, nev)
            with open(ut, "rb") as f:
                sorok.append("%s *%s\n" % (hashlib.md5(f.read()).hexdigest(), os.path.relpath(ut, mappa).replace(os.sep, "/")))
    return "".join(sorok).encode("utf-8")


class Kezelo(SimpleHTTPRequestHandler):
    def do_GET(self):
        if self.path != "/fruitdelivery.md5":
            return super().do_GET()
        self.send_response(200)
        self.send_header("Content-Length", str(len(MANIFEST)))
        self.end_headers()
        self.wfile.write(MANIFEST)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    MANIFEST = manifest(sys.argv[2])
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), partial(Kezelo, directory=sys.argv[2])).serve_forever()
