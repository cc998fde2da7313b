#!/usr/bin/env python3
# Stand-in for the Chime server and the Translator Text API v3 service, for
# running and testing the program on this machine. Python 3 standard library only.
#
# Usage: python3 stubs/chime_server.py PORT [KEY]  (with KEY, only that subscription key is accepted)
#
# Paths are matched on their tail, so any base prefix works (e.g. /Chime):
#   GET  .../Api/Queues/<agent uri>/uris          -> chime_data/queues.json[agent] or []
#   GET  .../content/translation/dictionaries.json -> chime_data/dictionaries.json
#   GET  .../content/translation/<file>            -> chime_data/<file>
#   GET  .../languages?api-version=3.0&scope=translation
#   POST .../translate?api-version=3.0&from=xx&to=yy  (needs Ocp-Apim-Subscription-Key)
# Translation is word by word through English, using chime_data/glossary.json.
import json
import os
import re
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote, urlsplit

DATA = os.path.join(os.path.dirname(os.path.abspath(__file__)), "chime_data")
LANGS = {
    "en": ("English", "English"),
    "de": ("German", "Deutsch"),
    "nl": ("Dutch", "Nederlands"),
    "fr": ("French", "Français"),
    "es": ("Spanish", "Español"),
}
KEY = None  # the one accepted subscription key, when given
WORD = re.compile(r"[^\W\d_]+", re.UNICODE)


def load(name):
    with open(os.path.join(DATA, name), encoding="utf-8") as f:
        return json.load(f)


GLOSSARY = load("glossary.json")  # lang -> {foreign word: English word}
REVERSE = {}  # lang -> {English word: foreign word}; first entry in the file wins
for _lang, _words in GLOSSARY.items():
    REVERSE[_lang] = {}
    for _foreign, _english in _words.items():
        REVERSE[_lang].setdefault(_english.lower(), _foreign)


def word_by_word(text, table):
    def swap(m):
        word = m.group(0)
        out = table.get(word.lower())
        if out is None:
            return word
        # a capitalised word gives a capitalised result (English "I" doesn't count)
        return out[0].upper() + out[1:] if word[0].isupper() and word != "I" else out
    return WORD.sub(swap, text)


def translate(text, src, dst):
    if src == dst:
        return text
    if src != "en":
        text = word_by_word(text, GLOSSARY.get(src, {}))
    if dst != "en":
        text = word_by_word(text, REVERSE.get(dst, {}))
    return text


class Handler(BaseHTTPRequestHandler):
    def send_json(self, status, obj):
        body = json.dumps(obj, ensure_ascii=False).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def error(self, status, code, message):
        self.send_json(status, {"error": {"code": code, "message": message}})

    def do_GET(self):
        path = urlsplit(self.path).path
        m = re.search(r"/api/queues/(.+)/uris/?$", path, re.IGNORECASE)
        if m:
            agent = unquote(m.group(1))
            return self.send_json(200, load("queues.json").get(agent, []))
        m = re.search(r"/content/translation/([^/]+)$", path)
        if m:
            name = unquote(m.group(1))
            if re.fullmatch(r"[\w\-]+\.json", name) and os.path.isfile(os.path.join(DATA, name)):
                return self.send_json(200, load(name))
            return self.error(404, 404000, "No such file: " + name)
        if re.search(r"/languages/?$", path):
            return self.send_json(200, {"translation": {
                code: {"name": name, "nativeName": native, "dir": "ltr"}
                for code, (name, native) in LANGS.items()}})
        self.error(404, 404000, "Not found: " + path)

    def do_POST(self):
        parts = urlsplit(self.path)
        length = int(self.headers.get("Content-Length") or 0)
        raw = self.rfile.read(length).decode("utf-8") if length else ""
        if not re.search(r"/translate/?$", parts.path):
            return self.error(404, 404000, "Not found: " + parts.path)
        key = (self.headers.get("Ocp-Apim-Subscription-Key") or "").strip()
        if not key or (KEY and key != KEY):
            return self.error(401, 401000, "The request is not authorized because credentials "
                              "are missing or invalid (Ocp-Apim-Subscription-Key).")
        query = parse_qs(parts.query)
        src = (query.get("from") or [""])[0].lower()
        dst = (query.get("to") or [""])[0].lower()
        for code, what in ((src, "source"), (dst, "target")):
            if code not in LANGS:
                return self.error(400, 400035 if what == "source" else 400036,
                                  "The %s language '%s' is not valid." % (what, code))
        try:
            items = json.loads(raw)
            texts = [str(item.get("Text", item.get("text", ""))) for item in items]
        except (ValueError, AttributeError, TypeError):
            return self.error(400, 400074, "The body of the request is not valid JSON.")
        self.send_json(200, [{"translations": [{"text": translate(t, src, dst), "to": dst}]}
                             for t in texts])

    def log_message(self, fmt, *args):
        sys.stderr.write((fmt % args) + "\n")


def main():
    global KEY
    if len(sys.argv) not in (2, 3) or not sys.argv[1].isdigit():
        sys.exit("usage: python3 stubs/chime_server.py PORT [KEY]")
    KEY = sys.argv[2] if len(sys.argv) == 3 else None
    port = int(sys.argv[1])
    server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    print("chime stand-in listening on http://127.0.0.1:%d" % port, flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
