#!/usr/bin/env python3
"""Stand-in for the registration server (it cannot be had here).

HTTP on 127.0.0.1 at the port given. Every automatpc.php request gets "0": a refusal, always.
MapViewer reaches it through the http_proxy setting, which Mono's web requests honour:

    python3 stubs/serwer_rejestracji.py 8765 &
    http_proxy=http://127.0.0.1:8765 MONO_IOMAP=all mono 001_MapViewer/bin/Debug/net48/MapViewer.exe
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer

class Odpowiedz(BaseHTTPRequestHandler):
    def do_GET(self):
        if "automatpc.php" not in self.path:
            self.send_error(404)
            return
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", "2")
        self.end_headers()
        self.wfile.write(b"0\n")

if __name__ == "__main__":
    if len(sys.argv) != 2:
        sys.exit(__doc__)
    HTTPServer(("127.0.0.1", int(sys.argv[1])), Odpowiedz).serve_forever()
