#!/usr/bin/env python3
"""Stand-in for the EVE API, a game's server that can't be had here.

Usage: python3 stubs/eveapi.py PORT DATA

Serves on 127.0.0.1:PORT. A call such as /char/AssetList.xml.aspx?userID=U&characterID=C is
answered from DATA/U/C/AssetList.xml, and /account/Characters.xml.aspx?userID=U from
DATA/U/Characters.xml: eveapi version 2 XML that the caller wrote. Where there is no such
file, it answers with the API's error XML. The apiKey is not checked.
"""
import os
import sys
import time
from http.server import HTTPServer, BaseHTTPRequestHandler
from urllib.parse import urlparse, parse_qs

DATA = sys.argv[2]


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        query = {k: v[0] for k, v in parse_qs(url.query).items()}
        name = os.path.basename(url.path).split(".")[0] + ".xml"
        parts = [query.get("userID", ""), query.get("characterID", ""), name]
        path = os.path.join(DATA, *[p for p in parts if p])
        if os.path.isfile(path):
            with open(path, "rb") as f:
                body = f.read()
        else:
            now = time.strftime("%Y-%m-%d %H:%M:%S", time.gmtime())
            body = ('<?xml version="1.0" encoding="UTF-8"?>\n<eveapi version="2"><currentTime>%s</currentTime>'
                    '<error code="203">Authentication failure.</error></eveapi>' % now).encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
