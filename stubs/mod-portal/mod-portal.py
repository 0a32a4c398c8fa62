#!/usr/bin/env python3
"""Stand-in for the online mod portal, for tries on this machine.

Usage: mod-portal.py <port> <folder of mod zips>

Listens on 127.0.0.1:<port> and answers two requests from the mod zips in the folder:
  GET /api/mods?page_size=max  {"results": [...]}, one entry a zip, built from its info.json
  GET /download/<file name>    the zip itself; each download counts in downloads_count
Counts are kept while it runs.
"""
import json
import os
import sys
import zipfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, urlsplit

port, folder = int(sys.argv[1]), sys.argv[2]
downloads = {}


def mod_entry(file_name):
    """The portal's entry for one zip, or None when it holds no <folder>/info.json."""
    with zipfile.ZipFile(os.path.join(folder, file_name)) as archive:
        infos = [n for n in archive.namelist() if n.count("/") == 1 and n.endswith("/info.json")]
        if not infos:
            return None
        info = json.loads(archive.read(infos[0]))
    return {
        "name": info["name"],
        "title": info.get("title", info["name"]),
        "owner": info.get("author", ""),
        "downloads_count": downloads.get(file_name, 0),
        "latest_release": {
            "version": info["version"],
            "download_url": "/download/" + file_name,
            "file_name": file_name,
        },
    }


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        if url.path == "/api/mods":
            names = sorted(n for n in os.listdir(folder) if n.endswith(".zip"))
            body = json.dumps({"results": [e for e in map(mod_entry, names) if e]}).encode()
            self.answer("application/json", len(body))
            self.wfile.write(body)
            return
        file_name = unquote(url.path[len("/download/"):])
        path = os.path.join(folder, file_name)
        if not url.path.startswith("/download/") or "/" in file_name or not os.path.isfile(path):
            self.send_error(404)
            return
        downloads[file_name] = downloads.get(file_name, 0) + 1
        self.answer("application/zip", os.path.getsize(path))
        with open(path, "rb") as source:
            while chunk := source.read(65536):
                self.wfile.write(chunk)

    def answer(self, content_type, length):
        self.send_response(200)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(length))
        self.end_headers()


ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
