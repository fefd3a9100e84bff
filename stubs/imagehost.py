#!/usr/bin/env python3
"""Stand-in for an image-hosting site (the real hosting sites cannot be reached here).

Listens on 127.0.0.1 only:  python3 stubs/imagehost.py PORT [STORE_DIR]
  POST /upload   multipart/form-data with one file part: stores the file and answers a page holding
                 [URL=<image link>][IMG]<preview link>[/IMG][/URL]; no file (or an empty one) is refused
                 with 400 and an error page.
  GET /img/N/NAME, GET /thumb/N/NAME   serve the stored file back (the preview is the file itself).
  GET anything else                    a page without links.
The plugin for it is stubs/StandIn.xml (its Port parameter says where the stand-in listens).
"""
import email.parser
import email.policy
import os
import sys
import tempfile
from http.server import HTTPServer, BaseHTTPRequestHandler

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8642
STORE = sys.argv[2] if len(sys.argv) > 2 else tempfile.mkdtemp(prefix="imagehost-")
os.makedirs(STORE, exist_ok=True)


class Handler(BaseHTTPRequestHandler):
    def answer(self, code, body, ctype="text/html; charset=utf-8"):
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        parts = self.path.split("/")
        if len(parts) == 4 and parts[1] in ("img", "thumb") and parts[2].isdigit():
            path = os.path.join(STORE, parts[2], os.path.basename(parts[3]))
            if os.path.isfile(path):
                with open(path, "rb") as f:
                    return self.answer(200, f.read(), "application/octet-stream")
            return self.answer(404, b"<html><body>Not found</body></html>")
        self.answer(200, b"<html><body>Image host stand-in</body></html>")

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        head = ("Content-Type: %s\r\n\r\n" % self.headers.get("Content-Type", "")).encode()
        message = email.parser.BytesParser(policy=email.policy.HTTP).parsebytes(head + body)
        files = [p for p in message.iter_parts() if p.get_filename()] if message.is_multipart() else []
        data = files[0].get_payload(decode=True) if files else None
        if not data:
            return self.answer(400, b"<html><body>Error: no file was uploaded</body></html>")
        number = str(len(os.listdir(STORE)) + 1)
        name = os.path.basename(files[0].get_filename())
        os.makedirs(os.path.join(STORE, number))
        with open(os.path.join(STORE, number, name), "wb") as f:
            f.write(data)
        base = "http://127.0.0.1:%d" % PORT
        page = "<html><body>[URL=%s/img/%s/%s][IMG]%s/thumb/%s/%s[/IMG][/URL]</body></html>" % (
            base, number, name, base, number, name)
        self.answer(200, page.encode())

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
