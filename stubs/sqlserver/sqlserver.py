#!/usr/bin/env python3
"""Stand-in for SQL Server, the ERP's "Service" database, for AtualizaProdutos.

It speaks as much of TDS as System.Data.SqlClient needs to log in, run SQL batches and use
transactions, and does the work in a SQLite data file. The T-SQL constructs that the program
sends are translated into SQLite's outside quoted strings: '+' joins strings (the program adds no
numbers with it), Cast(x as Varchar(Max)), Convert(Varchar(Max), x, 103), and the functions
GetDate, Len and Replicate. A new data file gets the tables of schema.sql and the rows of a seed
file, loaded with parameters.

    python3 stubs/sqlserver/sqlserver.py [--port 1433] [--data service.db] [--seed seed.json]
                                         [--user sa] [--password Service@123] [--database Service]
"""
import argparse
import datetime
import json
import os
import re
import socketserver
import sqlite3
import struct
import threading

HERE = os.path.dirname(os.path.abspath(__file__))

# TDS packet types.
SQL_BATCH, TABULAR_RESULT, TRANSACTION_MANAGER, LOGIN7, PRELOGIN = 1, 4, 14, 16, 18
# Transaction manager requests.
TM_BEGIN_XACT, TM_COMMIT_XACT, TM_ROLLBACK_XACT = 5, 7, 8
# DONE status bits.
DONE_MORE, DONE_ERROR, DONE_COUNT = 0x01, 0x02, 0x10
# Latin1_General_CI_AS, the collation of every text column sent.
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])
PACKET_SIZE = 4096

QUOTED = re.compile(r"('(?:[^']|'')*')")
TRANSLATIONS = [
    (re.compile(r"\bConvert\s*\(\s*N?Varchar\s*\(\s*Max\s*\)\s*,", re.I), "ConvertVarchar("),
    (re.compile(r"\b(N?Varchar)\s*\(\s*Max\s*\)", re.I), r"\1"),
    (re.compile(r"\+"), "||"),
]


def split_statements(sql):
    """Splits a batch on ';' outside quoted strings and translates each statement."""
    statements, current = [], ""
    for i, part in enumerate(QUOTED.split(sql)):
        if i % 2:
            current += part
            continue
        for pattern, replacement in TRANSLATIONS:
            part = pattern.sub(replacement, part)
        pieces = part.split(";")
        for piece in pieces[:-1]:
            statements.append(current + piece)
            current = ""
        current += pieces[-1]
    statements.append(current)
    return [s.strip() for s in statements if s.strip()]


def tsql_len(value):
    return None if value is None else len(str(value).rstrip(" "))


def tsql_replicate(value, count):
    return None if value is None or count is None else str(value) * max(int(count), 0)


def tsql_getdate():
    return datetime.datetime.now().strftime("%Y-%m-%d %H:%M:%S.%f")[:-3]


def tsql_convert_varchar(value, style=None):
    """Convert(Varchar(Max), value[, style]); style 103 writes a date as dd/mm/yyyy."""
    if value is None:
        return None
    if style == 103:
        return datetime.datetime.fromisoformat(str(value)).strftime("%d/%m/%Y")
    return str(value)


def open_database(path, seed):
    new = not os.path.exists(path)
    conn = sqlite3.connect(path, timeout=30, isolation_level=None)
    conn.create_function("Len", 1, tsql_len)
    conn.create_function("Replicate", 2, tsql_replicate)
    conn.create_function("GetDate", 0, tsql_getdate)
    conn.create_function("ConvertVarchar", -1, tsql_convert_varchar)
    if new:
        with open(os.path.join(HERE, "schema.sql"), encoding="utf-8") as f:
            conn.executescript(f.read())
        with open(seed, encoding="utf-8") as f:
            tables = json.load(f)
        conn.execute("BEGIN")
        for table, rows in tables.items():
            for row in rows:
                columns = ", ".join('"%s"' % c for c in row)
                marks = ", ".join("?" for _ in row)
                conn.execute('INSERT INTO "%s" (%s) VALUES (%s)' % (table, columns, marks), list(row.values()))
        conn.execute("COMMIT")
    return conn


def b_varchar(text):
    return bytes([len(text)]) + text.encode("utf-16-le")


def us_varchar(text):
    return struct.pack("<H", len(text)) + text.encode("utf-16-le")


def env_change(kind, new, old):
    body = bytes([kind]) + new + old
    return b"\xE3" + struct.pack("<H", len(body)) + body


def done(status, count=0):
    return b"\xFD" + struct.pack("<HHQ", status, 0, count)


def error(number, state, severity, message, server):
    body = struct.pack("<IBB", number, state, severity) + us_varchar(message) + b_varchar(server) + b_varchar("") + struct.pack("<I", 1)
    return b"\xAA" + struct.pack("<H", len(body)) + body


def result_set(columns, rows):
    """A result set of NVARCHAR(4000) columns."""
    data = b"\x81" + struct.pack("<H", len(columns))
    for name in columns:
        data += struct.pack("<IHBH", 0, 1, 0xE7, 8000) + COLLATION + b_varchar(name)
    for row in rows:
        data += b"\xD1"
        for value in row:
            if value is None:
                data += b"\xFF\xFF"
            else:
                encoded = str(value).encode("utf-16-le")
                data += struct.pack("<H", len(encoded)) + encoded
    return data


class TdsHandler(socketserver.BaseRequestHandler):
    """One client connection, with its own SQLite connection and transaction."""

    def setup(self):
        self.db = None
        self.transaction = 0

    def handle(self):
        while True:
            message = self.read_message()
            if message is None:
                break
            kind, reset, payload = message
            if reset and self.transaction:
                self.end_transaction("ROLLBACK")
            if kind == PRELOGIN:
                self.send(self.prelogin())
            elif kind == LOGIN7:
                reply, ok = self.login(payload)
                self.send(reply)
                if not ok:
                    break
            elif kind == SQL_BATCH:
                self.send(self.batch(self.skip_headers(payload).decode("utf-16-le")))
            elif kind == TRANSACTION_MANAGER:
                self.send(self.transaction_request(self.skip_headers(payload)))
            else:
                self.send(error(102, 1, 16, "Requisição TDS %d não suportada." % kind, self.server.name) + done(DONE_ERROR))
        if self.db is not None:
            self.db.close()

    def read_message(self):
        """Joins the packets of one message: (type, reset-connection flag, payload)."""
        payload, kind, reset = b"", None, False
        while True:
            header = self.recv_exact(8)
            if header is None:
                return None
            ptype, status, length = struct.unpack(">BBH", header[:4])
            if kind is None:
                kind, reset = ptype, bool(status & 0x18)
            body = self.recv_exact(length - 8)
            if body is None:
                return None
            payload += body
            if status & 0x01:
                return kind, reset, payload

    def recv_exact(self, size):
        data = b""
        while len(data) < size:
            chunk = self.request.recv(size - len(data))
            if not chunk:
                return None
            data += chunk
        return data

    def send(self, data):
        step = PACKET_SIZE - 8
        chunks = [data[i:i + step] for i in range(0, len(data), step)] or [b""]
        for number, chunk in enumerate(chunks):
            status = 0x01 if number == len(chunks) - 1 else 0x00
            self.request.sendall(struct.pack(">BBHHBB", TABULAR_RESULT, status, len(chunk) + 8, 0, (number + 1) % 256, 0) + chunk)

    @staticmethod
    def skip_headers(payload):
        return payload[struct.unpack("<I", payload[:4])[0]:]

    def prelogin(self):
        """Version, encryption not supported (the login goes on in clear), instance ok, no MARS."""
        options = [(0, bytes([14, 0, 0x0C, 0x1C, 0, 0])), (1, b"\x02"), (2, b"\x00"), (4, b"\x00")]
        offset = len(options) * 5 + 1
        head, data = b"", b""
        for token, value in options:
            head += struct.pack(">BHH", token, offset + len(data), len(value))
            data += value
        return head + b"\xFF" + data

    def login(self, payload):
        def field(position):
            offset, length = struct.unpack("<HH", payload[position:position + 4])
            return payload[offset:offset + length * 2]

        user = field(40).decode("utf-16-le")
        password = bytes((((b ^ 0xA5) & 0x0F) << 4) | ((b ^ 0xA5) >> 4) for b in field(44)).decode("utf-16-le")
        database = field(68).decode("utf-16-le") or self.server.database
        if user.lower() != self.server.user.lower() or password != self.server.password:
            return error(18456, 1, 14, "Login failed for user '%s'." % user, self.server.name) + done(DONE_ERROR), False
        if database.lower() != self.server.database.lower():
            message = 'Cannot open database "%s" requested by the login. The login failed.' % database
            return error(4060, 1, 11, message, self.server.name) + done(DONE_ERROR), False

        self.db = open_database(self.server.data, self.server.seed)
        ack = bytes([1, 0x74, 0, 0, 4]) + b_varchar("Microsoft SQL Server") + bytes([14, 0, 0x0C, 0x1C])
        reply = env_change(1, b_varchar(self.server.database), b_varchar("master"))
        reply += env_change(7, bytes([5]) + COLLATION, b"\x00")
        reply += env_change(4, b_varchar(str(PACKET_SIZE)), b_varchar(str(PACKET_SIZE)))
        reply += b"\xAD" + struct.pack("<H", len(ack)) + ack
        return reply + done(0), True

    def batch(self, sql):
        """Runs each statement; the first that fails answers an ERROR token and ends the batch."""
        statements = split_statements(sql)
        reply = b""
        for number, statement in enumerate(statements):
            more = DONE_MORE if number < len(statements) - 1 else 0
            try:
                cursor = self.db.execute(statement)
                if cursor.description:
                    rows = cursor.fetchall()
                    reply += result_set([c[0] for c in cursor.description], rows) + done(DONE_COUNT | more, len(rows))
                else:
                    reply += done(DONE_COUNT | more, max(cursor.rowcount, 0))
            except sqlite3.Error as e:
                return reply + error(50000, 1, 16, str(e), self.server.name) + done(DONE_ERROR)
        return reply or done(0)

    def transaction_request(self, payload):
        request = struct.unpack("<H", payload[:2])[0]
        descriptor = struct.pack("<Q", self.transaction)
        if request == TM_BEGIN_XACT:
            self.db.execute("BEGIN")
            with self.server.lock:
                self.server.transactions += 1
                self.transaction = self.server.transactions
            return env_change(8, b"\x08" + struct.pack("<Q", self.transaction), b"\x00") + done(0)
        if request in (TM_COMMIT_XACT, TM_ROLLBACK_XACT):
            self.end_transaction("COMMIT" if request == TM_COMMIT_XACT else "ROLLBACK")
            kind = 9 if request == TM_COMMIT_XACT else 10
            return env_change(kind, b"\x00", b"\x08" + descriptor) + done(0)
        return error(102, 1, 16, "Pedido de transação %d não suportado." % request, self.server.name) + done(DONE_ERROR)

    def end_transaction(self, command):
        if self.db.in_transaction:
            self.db.execute(command)
        self.transaction = 0


class TdsServer(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    parser = argparse.ArgumentParser(description="Stand-in for SQL Server over a SQLite file.")
    parser.add_argument("--port", type=int, default=1433, help="port on 127.0.0.1 (default 1433)")
    parser.add_argument("--data", default=os.path.join(HERE, "service.db"), help="SQLite data file, made from the seed when missing (default stubs/sqlserver/service.db)")
    parser.add_argument("--seed", default=os.path.join(HERE, "seed.json"), help="rows of a new data file (default stubs/sqlserver/seed.json)")
    parser.add_argument("--user", default="sa", help="the one login's user (default sa)")
    parser.add_argument("--password", default="Service@123", help="its password (default Service@123)")
    parser.add_argument("--database", default="Service", help="the one database (default Service)")
    args = parser.parse_args()

    server = TdsServer(("127.0.0.1", args.port), TdsHandler)
    server.name, server.data, server.seed = "sqlserver-stand-in", args.data, args.seed
    server.user, server.password, server.database = args.user, args.password, args.database
    server.lock, server.transactions = threading.Lock(), 0
    open_database(args.data, args.seed).close()
    print("SQL Server stand-in on 127.0.0.1:%d, database %s, data %s" % (args.port, args.database, args.data), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
