# Stand-in for an ESC/POS network printer (tipus 2): listens on 127.0.0.1:PORT and writes the bytes of each job (one connection) to DIR/job-N.bin.
# Usage: python3 stubs/printer/printer.py PORT DIR
import os, socket, sys

port, mappa = int(sys.argv[1]), sys.argv[2]
os.makedirs(mappa, exist_ok=True)
srv = socket.socket()
srv.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
srv.bind(("127.0.0.1", port))
srv.listen()
print("listening", port, flush=True)
n = 0
while True:
    conn, _ = srv.accept()
    adat = b""
    while True:
        darab = conn.recv(65536)
        if not darab:
            break
        adat += darab
    conn.close()
    n += 1
    fajl = os.path.join(mappa, "job-%d.bin" % n)
    with open(fajl + ".tmp", "wb") as f:
        f.write(adat)
    os.rename(fajl + ".tmp", fajl)
