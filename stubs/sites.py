#!/usr/bin/env python3
"""Stand-in for the news sites and the project's site, which can't be reached from here.

An HTTP proxy on 127.0.0.1: a request for http://HOST/PATH?QUERY is answered from
stubs/sites/HOST/PATH?QUERY (a path ending in "/" from its index.html), 404 otherwise.
It runs the command it is given with http_proxy pointing at it, and stops when that ends:
    python3 stubs/sites.py mono src/bin/Debug/net48/FXnews.exe
"""
import http.server
import os
import subprocess
import sys
import threading
from urllib.parse import urlsplit

SITES = os.path.join(os.path.dirname(os.path.abspath(__file__)), "sites")


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        name = url.path + ("index.html" if url.path.endswith("/") else "") + ("?" + url.query if url.query else "")
        path = os.path.join(SITES, url.hostname or "", name.lstrip("/"))
        if not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, "rb") as page:
            data = page.read()
        self.send_response(200)
        self.send_header("Content-Type", "text/html")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


server = http.server.ThreadingHTTPServer(("127.0.0.1", 0), Handler)
threading.Thread(target=server.serve_forever, daemon=True).start()
env = dict(os.environ, http_proxy="http://127.0.0.1:%d" % server.server_port)
sys.exit(subprocess.call(sys.argv[1:], env=env))
