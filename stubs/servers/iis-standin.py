#!/usr/bin/env python3
"""Stand-in for IIS with ASP (which cannot be had here) for PriviTec Manager's ASP product.

Serves a web root over HTTP. A request for a deployed .asp file is answered the way that file
would answer under IIS: privitec_db_loader.asp does each database action in the data source its
DB_TYPE / DB_CONNECTION constants name; any other page answers what its Response.Write statements
write. ODBC data sources stand in as SQLite files: a DSN name is <data dir>/<name>.db (it must exist:
start-servers.sh makes the PriviTec DSN), a DSN-less connection string names its file with DBQ= (or
Data Source=).
Usage: iis-standin.py PORT WEBROOT [DATADIR]
"""
import os, re, sqlite3, sys, urllib.parse
from http.server import HTTPServer, BaseHTTPRequestHandler
from socketserver import ThreadingMixIn
from xml.sax.saxutils import quoteattr

PORT = int(sys.argv[1])
ROOT = os.path.abspath(sys.argv[2])
DATA = os.path.abspath(sys.argv[3]) if len(sys.argv) > 3 else os.path.join(ROOT, "..", "odbc")

COLUMNS = {
    "user": "userId admin userName password firstName lastName email lastGroupId".split(),
    "group": "groupId groupIndexed title description toplevel numItems lastItemId lastModified".split(),
    "item": ("itemId itemIndex title description bookmark checked linkToGroupId linkViewArchived "
             "linkViewSubLists linkViewEmptyLists priority category include lastModified").split(),
    "publish": "userId groupId publishUserId lastModified".split(),
    "advertise": "advertiseId title url imageUrl".split(),
    "sequence": "name value".split(),
}
TYPES = {"text/html": [".html", ".htm"], "text/xml": [".xml", ".xsl"], "text/css": [".css"],
         "image/png": [".png"], "image/gif": [".gif"], "image/jpeg": [".jpg"]}


def content_type(path):
    ext = os.path.splitext(path)[1].lower()
    for t, exts in TYPES.items():
        if ext in exts:
            return t
    return "application/octet-stream"


def constant(source, name):
    m = re.search(r'CONST\s+%s\s*=\s*"([^"]*)"' % name, source, re.I)
    return m.group(1) if m else ""


def written(source):
    """What the page's Response.Write statements write: their string literals ("" being "),
    vbCrLf and the CONST values they name, joined by &."""
    out = ""
    for expr in re.findall(r"^\s*Response\.Write\s+(.*)$", source, re.M | re.I):
        for m in re.finditer(r'"((?:[^"]|"")*)"|(\w+)', expr):
            if m.group(2) is None:
                out += m.group(1).replace('""', '"')
            else:
                out += "\r\n" if m.group(2).lower() == "vbcrlf" else constant(source, m.group(2))
    return out


def open_data_source(db_type, connection):
    if db_type == "dsn":
        name = connection.split(",")[0]
        path = os.path.join(DATA, name + ".db")
        if not os.path.exists(path):
            raise Exception("Data source name not found: " + name)
    elif db_type == "dsnless":
        m = re.search(r"(?:DBQ|Data Source)\s*=\s*([^;]+)", connection, re.I)
        if not m:
            raise Exception("Connection string names no database file (DBQ=...)")
        path = re.sub(r"^[A-Za-z]:", "", m.group(1).strip()).replace("\\", "/")
        if not os.path.isdir(os.path.dirname(path) or "/"):
            raise Exception("Database folder does not exist: " + os.path.dirname(path))
    else:
        raise Exception("Unsupported database type " + db_type)
    return sqlite3.connect(path)


def db_loader(source, params):
    db = open_data_source(constant(source, "DB_TYPE"), constant(source, "DB_CONNECTION"))
    try:
        tables = [r[0] for r in db.execute("SELECT name FROM sqlite_master WHERE type='table' AND name LIKE 'oc\\_%' ESCAPE '\\'")]

        def ident(name):
            v = params.get(name, "")
            if not re.match(r"^\w+$", v):
                raise Exception("missing or invalid " + name)
            return v

        def create(table, kind):
            if table in tables:
                raise Exception("table %s already exists" % table)
            db.execute("CREATE TABLE %s (%s)" % (table, ", ".join(c + " TEXT" for c in COLUMNS[kind])))

        def insert(table, kind):
            if table not in tables:
                raise Exception("table %s does not exist" % table)
            cols = COLUMNS[kind]
            db.execute("INSERT INTO %s (%s) VALUES (%s)" % (table, ", ".join(cols), ", ".join("?" * len(cols))),
                       [params.get(c, "") for c in cols])

        action = params.get("action", "")
        if action == "checkDbExists":
            if "oc_user" not in tables:
                raise Exception("database has no PriviTec tables")
        elif action == "unloadDb":
            for t in tables:
                db.execute("DROP TABLE " + t)
        elif action == "createUserTable":
            create("oc_user", "user")
        elif action == "insertUser":
            insert("oc_user", "user")
        elif action == "createGroupTable":
            create("oc_group_" + ident("userId"), "group")
        elif action == "insertGroup":
            insert("oc_group_" + ident("userId"), "group")
        elif action == "createItemTable":
            create("oc_item_%s_%s" % (ident("userId"), ident("groupId")), "item")
        elif action == "insertItem":
            insert("oc_item_%s_%s" % (ident("userId"), ident("groupId")), "item")
        elif action in ("createPublishTable", "createAdvertiseTable", "createSequenceTable"):
            kind = action[len("create"):-len("Table")].lower()
            create("oc_" + kind, kind)
        else:
            raise Exception("unknown action '%s'" % action)
        db.commit()
    finally:
        db.close()


def response(status, message=None):
    attr = "" if message is None else " message=" + quoteattr(message)
    return '<?xml version="1.0" encoding="UTF-8"?>\n<response status="%s"%s/>\n' % (status, attr)


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        rel = urllib.parse.unquote(url.path).lstrip("/")
        path = os.path.normpath(os.path.join(ROOT, rel))
        if not (path == ROOT or path.startswith(ROOT + os.sep)):
            return self.send(403, "text/plain", b"forbidden")
        if os.path.isdir(path):
            path = os.path.join(path, "index.html")
        if not os.path.isfile(path):
            return self.send(404, "text/html", b"<html><body>404 Not Found</body></html>")
        with open(path, "rb") as f:
            data = f.read()
        name = os.path.basename(path).lower()
        if name.endswith(".asp"):
            source = data.decode("latin-1")
            params = dict(urllib.parse.parse_qsl(url.query, keep_blank_values=True))
            if name == "privitec_db_loader.asp":
                try:
                    db_loader(source, params)
                    body = response("success")
                except Exception as e:
                    body = response("failure", str(e))
                return self.send(200, "text/xml", body.encode())
            ctype = re.search(r'Response\.ContentType\s*=\s*"([^"]*)"', source, re.I)
            return self.send(200, ctype.group(1) if ctype else "text/html", written(source).encode("latin-1"))
        self.send(200, content_type(path), data)

    def send(self, code, ctype, body):
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.send_header("Server", "Microsoft-IIS stand-in")
        self.end_headers()
        self.wfile.write(body)


class Server(ThreadingMixIn, HTTPServer):
    daemon_threads = True


if __name__ == "__main__":
    os.makedirs(DATA, exist_ok=True)
    Server(("", PORT), Handler).serve_forever()
