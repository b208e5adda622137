#!/usr/bin/env python3
"""Stand-in for the EIS server and the workflow server, in one process on 127.0.0.1.

python3 stubs/servers.py PORT

EIS server, as EisClient calls it:
  POST /eis/exportProjectStructure   builds the archive for the request and task: save.xml, the save
                                     file saved last for the managed project, or a new design whose
                                     top item has the project id as itemId and no UID
  GET  /eis/pollStatus?...           the export of that request and task is complete
  GET  /eis/downloadProject?...      that archive
  POST /eis/saveResults              keeps the save file for its managed project
Workflow server, as WorkflowServerLiaison calls it:
  POST /plm/completeEdaPublish       prints the event it received, one line"""
import io
import json
import sys
import zipfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse
from xml.sax.saxutils import quoteattr

exports = {}  # (requestId, taskId) -> archive bytes
saved = {}  # managed project id -> save file


def new_design(project_id):
    return ('<?xml version="1.0" encoding="utf-8"?>\n'
            '<EDADesign xmlns="http://www.plmxml.org/Schemas/tceda"><Item itemId=%s/></EDADesign>\n'
            % quoteattr(project_id))


class Handler(BaseHTTPRequestHandler):
    def answer(self, code, body, content_type="application/json"):
        self.send_response(code)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def ok(self, data=None):
        self.answer(200, json.dumps({"Success": True, "Error": None, "Data": data}).encode())

    def export_key(self):
        query = parse_qs(urlparse(self.path).query)
        key = (query.get("requestId", [""])[0], query.get("taskId", [""])[0])
        if key not in exports:
            self.answer(404, b"Unknown export for request %s, task %s" % (key[0].encode(), key[1].encode()),
                        "text/plain")
            return None
        return key

    def do_GET(self):
        path = urlparse(self.path).path
        if path == "/eis/pollStatus":
            if self.export_key():
                self.ok({"IsCompleted": True})
        elif path == "/eis/downloadProject":
            key = self.export_key()
            if key:
                self.answer(200, exports[key], "application/zip")
        else:
            self.answer(404, b"Not found", "text/plain")

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        path = urlparse(self.path).path
        if path == "/eis/exportProjectStructure":
            params = json.loads(body)
            project_id = params["ManagedProjectId"]
            archive = io.BytesIO()
            with zipfile.ZipFile(archive, "w") as zip_file:
                zip_file.writestr("save.xml", saved.get(project_id) or new_design(project_id))
            exports[(params["RequestId"], params["TaskId"])] = archive.getvalue()
            self.ok()
        elif path == "/eis/saveResults":
            results = json.loads(body)
            saved[results["Parameters"]["ManagedProjectId"]] = results["SaveFile"]
            self.ok()
        elif path == "/plm/completeEdaPublish":
            print(body.decode(), flush=True)
            self.answer(200, b"{}")
        else:
            self.answer(404, b"Not found", "text/plain")


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
