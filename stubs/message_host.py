#!/usr/bin/env python3
"""Stand-in for the launcher's message host: prints each line it receives on 127.0.0.1:PORT and appends it to LOG.

usage: message_host.py PORT LOG
"""
import socketserver, sys

port, log = int(sys.argv[1]), sys.argv[2]


class Lines(socketserver.StreamRequestHandler):
    def handle(self):
        for raw in self.rfile:
            line = raw.decode("utf-8", "replace").rstrip("\r\n")
            print(line, flush=True)
            with open(log, "a", encoding="utf-8") as f:
                f.write(line + "\n")


socketserver.ThreadingTCPServer.allow_reuse_address = True
socketserver.ThreadingTCPServer(("127.0.0.1", port), Lines).serve_forever()
