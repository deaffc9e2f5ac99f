#!/usr/bin/python3
"""Stand-in for the maker's install-statistics server, which can't be had here.

A small HTTP server on 127.0.0.1 that takes IU's form POST (mac, locale, os, install), appends
what it received to a file, one line a post, and answers with a line made from those values.
IU's address stays as the code names it: point IU at this server through http_proxy.

    /usr/bin/python3 stubs/StatsServer/stats_server.py PORT RECEIVED_FILE
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs

FIELDS = ("mac", "locale", "os", "install")


class StatsHandler(BaseHTTPRequestHandler):
    def do_POST(self):
        length = int(self.headers.get("Content-Length") or 0)
        form = parse_qs(self.rfile.read(length).decode("utf-8"), keep_blank_values=True)
        values = {name: form.get(name, [""])[0] for name in FIELDS}
        line = " ".join("%s=%s" % (name, values[name]) for name in FIELDS)
        with open(self.server.received, "a", encoding="utf-8") as out:
            out.write("%s %s\n" % (self.path, line))
        answer = ("recorded %s\n" % line).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(answer)))
        self.end_headers()
        self.wfile.write(answer)

    def log_message(self, format, *args):
        pass


def main():
    server = HTTPServer(("127.0.0.1", int(sys.argv[1])), StatsHandler)
    server.received = sys.argv[2]
    server.serve_forever()


if __name__ == "__main__":
    main()
