#!/usr/bin/env python3
"""Stand-in for the update server of the suite (a loopback HTTP server, Python standard library only).

The programs name placeholder hosts: FENDEDOR.SOFTWARE.WeldeRix.Show fetches <url>update.ini and
<url>update.zip from http://updates.example/update/desktopnotes2/ (JalraZo) and
http://updates.example/notes/update/ (VELLATRA NOTE); VELLATRA_Me.Show2 fetches the author's
recommendation page http://www.softauthor.example/resourse/recommend/soft/.
The programs reach this server with no code change through a proxy setting: Mono's WebClient
honours http_proxy, so run them with http_proxy=http://127.0.0.1:<port>. Requests come in proxy
form (GET http://host/path); plain requests use the Host header.

At start it builds the update package from a folder (a zip of the install root, bin/, without
the user's data: TEMP/, Notes/, LDN2.ini) and the description:
    [MAIN]
    VERSION=<--version>
    INFO=<--info>
--version must be higher than the program's file version to offer an update
(JalraZo 1.0.0.0, VELLATRA NOTE 5.5.0.0); the same or lower gives "no newer version".

    python3 stubs/update-server/server.py --port 8931 --bin bin --version 1.0.1
Prints "listening on 127.0.0.1:<port>" when ready (--port 0 picks a free port).
"""
import argparse
import io
import os
import sys
import zipfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit

UPDATE_URLS = ["updates.example/update/desktopnotes2/", "updates.example/notes/update/"]
RECOMMEND_URL = "www.softauthor.example/resourse/recommend/soft/"
RECOMMEND_PAGE = """<html><head><meta charset="utf-8"><title>推荐软件</title></head><body>
<h3>推荐软件</h3>
<p>VELLATRA NOTE：你的笔记只属于你自己。</p>
<p>VELLATRA 桌面便笺2：桌面上的便笺。</p>
</body></html>
"""
SKIP = {"temp", "notes", "ldn2.ini"}  # top-level user data in the install root


def build_zip(folder):
    buf = io.BytesIO()
    with zipfile.ZipFile(buf, "w", zipfile.ZIP_DEFLATED) as z:
        for root, dirs, files in os.walk(folder):
            rel = os.path.relpath(root, folder)
            if rel == ".":
                dirs[:] = [d for d in dirs if d.lower() not in SKIP]
                files = [f for f in files if f.lower() not in SKIP]
            for f in files:
                p = os.path.join(root, f)
                z.write(p, os.path.relpath(p, folder).replace(os.sep, "/"))
    return buf.getvalue()


def main():
    ap = argparse.ArgumentParser(description="update server stand-in")
    ap.add_argument("--port", type=int, default=8931)
    ap.add_argument("--bin", default=os.path.join(os.path.dirname(__file__), "..", "..", "bin"))
    ap.add_argument("--version", default="1.0.1")
    ap.add_argument("--info", default="1，更新包由当前的 bin/ 打包。")
    a = ap.parse_args()

    ini = ("[MAIN]\r\nVERSION=%s\r\nINFO=%s\r\n" % (a.version, a.info)).encode("utf-8-sig")
    package = build_zip(a.bin)
    files = {RECOMMEND_URL: RECOMMEND_PAGE.encode("utf-8")}
    for u in UPDATE_URLS:
        files[u + "update.ini"] = ini
        files[u + "update.zip"] = package

    class Handler(BaseHTTPRequestHandler):
        def do_GET(self):
            u = urlsplit(self.path)
            host = (u.hostname or self.headers.get("Host", "").split(":")[0]).lower()
            body = files.get(host + u.path)
            if body is None:
                self.send_error(404)
                return
            self.send_response(200)
            self.send_header("Content-Type", "text/html; charset=utf-8" if u.path.endswith("/") else "application/octet-stream")
            self.send_header("Content-Length", str(len(body)))
            self.end_headers()
            self.wfile.write(body)

    srv = ThreadingHTTPServer(("127.0.0.1", a.port), Handler)
    print("listening on 127.0.0.1:%d" % srv.server_address[1], flush=True)
    try:
        srv.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    sys.exit(main())
