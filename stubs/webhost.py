#!/usr/bin/env python3
# Web host stand-in: stands in for the web hosts the program downloads from (the update notice
# update.xml, the updates catalog updates.xml and the updates it lists, dialogbuttonmenu.xml).
# A small static file server bound to 127.0.0.1. The program reaches it through the standard
# proxy setting (http_proxy=http://127.0.0.1:<port>, which Mono's WebClient honours), so the URLs
# in the code stay as they are: a request arrives in proxy form, GET http://<host>/<path>, and is
# answered with the file <folder>/<host>/<path>, or 404 when there is none.
#   webhost.py <folder> [port]    port 0 or none picks a free one; the port is printed on stdout
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import unquote, urlsplit

FOLDER = os.path.abspath(sys.argv[1])


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host = (url.hostname or self.headers.get('Host', '').split(':')[0]).lower()
        path = os.path.normpath(os.path.join(FOLDER, host, unquote(url.path).lstrip('/')))
        if not path.startswith(FOLDER + os.sep) or not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, 'rb') as f:
            data = f.read()
        self.send_response(200)
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)


server = HTTPServer(('127.0.0.1', int(sys.argv[2]) if len(sys.argv) > 2 else 0), Handler)
print(server.server_address[1], flush=True)
server.serve_forever()
