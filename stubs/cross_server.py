#!/usr/bin/env python3
"""Stand-in for the cross-promotion server, bound to 127.0.0.1 and used as the game's HTTP proxy, so that
the game's address stays as it is.  Usage: python3 stubs/cross_server.py PORT

GET http://HOST/cross/?title=T&platform=P&lang=L answers "http://HOST/cross/IMAGE|LINK": a banner for
another title than T from the images in stubs/cross/ (named TITLE_LANG.png), in language L or else in
English, with a store link in the form for platform P.  GET http://HOST/cross/IMAGE answers that image.
Anything else: 404.
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlsplit

IMAGES = os.path.join(os.path.dirname(os.path.abspath(__file__)), "cross")
STORE_LINKS = {"android": "market://details?id=com.example.{}", "ios": "itms-apps://itunes.apple.com/app/{}"}


class CrossHandler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host = url.netloc or self.headers.get("Host", "")
        query = parse_qs(url.query)
        images = sorted(os.listdir(IMAGES))
        if url.path == "/cross/" and query.get("platform", [""])[0] in STORE_LINKS:
            title, lang = query.get("title", [""])[0], query.get("lang", ["en"])[0]
            others = sorted({name.split("_")[0] for name in images} - {title})
            if others:
                image = next(name for name in (f"{others[0]}_{lang}.png", f"{others[0]}_en.png") if name in images)
                link = STORE_LINKS[query["platform"][0]].format(others[0])
                return self.answer(f"http://{host}/cross/{image}|{link}".encode(), "text/plain")
        elif url.path.startswith("/cross/") and url.path[len("/cross/"):] in images:
            with open(os.path.join(IMAGES, url.path[len("/cross/"):]), "rb") as f:
                return self.answer(f.read(), "image/png")
        self.send_error(404)

    def answer(self, body, content_type):
        self.send_response(200)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", int(sys.argv[1])), CrossHandler).serve_forever()
