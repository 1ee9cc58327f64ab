#!/usr/bin/env python3
"""Stand-in for the VenCube device (the telemetry unit of a vending machine) on its serial line.

The real device is not available here. This stand-in opens a pseudo-terminal pair, sets the slave
raw, keeps it open and publishes its path as a symlink (--link), so RS232.OpenPort(<link>) reaches
it. It speaks the protocol of the program's serial library, SerialDLL/src/RS232.cs:

  from the program   05 = poll; frames 02 | LEN (uint32 LE, data only) | TYPE | DATA | CS | 03,
                     CS = low byte of (LEN bytes + TYPE + DATA); a frame is read by its LEN
  1-byte answers     06 (ACK) to polls, writes (type 21), version (27), firmware frames (10..18, 0F)
  info               the first poll after a version command gets 06 02 1C 00 00 00 + 4 version
                     chars + 16 GUID bytes + 8 serial chars + CS + 03 (36 bytes)
  framed answers     06 02 | LEN | PAYLOAD | CS | 03, CS = low byte of (LEN bytes + PAYLOAD), to
                     type 20 (read EVA 50/55/99, data 32 00 / 37 00 / 63 00) and 40 (transactions).
                     An EVA payload carries the text inside an inner frame of the command layout
                     (02 | LEN | 20 | TEXT | CS | 03), which every EVA reader strips itself.

A frame with a wrong checksum or end byte is answered with 15 (NAK): RS232 counts it as the one
reply byte it waits for, so the exchange ends at once and the caller sees a non-ACK byte
(FirmWareUpdate cancels on it); silence would only cost it 10 s and read as NoContact.
Any other stray byte between frames is logged and dropped.

State: the EVA 50/55/99 texts are loaded from eva50.txt, eva55.txt, eva99.txt beside this file
(kept in memory, the files are not changed). A write (type 21, UTF-8, CRLF or LF lines) is applied:
  - PC1*<level>*<selection>*<price> sets price <level> (1..3) of row PA55*<selection> (EVA 55);
  - MA5*XDEL******1 clears the EVA 55 list;
  - any other line replaces the stored line with the same key, or is appended; trailing empty
    fields are dropped. MA5*NET|VC|MPOS|NETCONF|SCANNER|AUTH lines belong to EVA 99, PA55 lines to
    EVA 55, all others to EVA 50.
The key is the record name plus the fields that tell its records apart, as the program's key
classes and Select filters show (frmVenToolThin.SettingClasses.cs,
frmVenToolThin.InitializeControls.cs, frmEVA99.cs, ...):
  - MA5 lines: MA5*<sub>, e.g. MA5*GW2, MA5*GW1, MA5*GW120 (the rest are elements: "MA5*GW120*04");
    MA5 subs whose third field is an index take it too: MA5*GW112*<entry> ("MA5*GW112*0*01",
    Select ... Column3 = '0'), MA5*NET*<MODE|IP|WLAN|PPP>, MA5*VC*MOD, MA5*IO*<I1..I4|O1|O2>
    (the device keeps one IO row per input/output).
  - repeated records CA11*<coin>, CA14*<note>, CA17*<tube>, PA55*<selection>: name + first field.
  - all other records (ID4, CB1, MA1, BA1, CA1, CA15, DA1, DA2, ...): the name alone.
Transactions (type 40) are answered with a small vend journal built from the first price rows.
Firmware: type 10 resets, 11..18 carry blocks 0..7, 0F 01 ends; the image (blocks in order) is
written to --firmware-out if given, and its size is logged.

Options: --bad-checksum makes framed answers carry a wrong checksum (RS232 gives CheckSumFailure);
--silent never answers (RS232 gives NoContact after 10 s); --late S answers EVA reads S seconds late
(a busy device: past 10 s the reply reaches RS232 after the read has timed out).

  python3 stubs/vencube_device.py --link /tmp/vencube [--firmware-out fw.bin] [--bad-checksum|--silent|--late S]
"""
import argparse
import os
import signal
import sys
import time
import tty

HERE = os.path.dirname(os.path.abspath(__file__))
ENQ, ACK, NAK, STX, ETX = 0x05, 0x06, 0x15, 0x02, 0x03
MAX_LEN = 0x20000                     # firmware blocks are 64 KiB; anything larger is no frame
MA5_INDEXED = {"GW112", "NET", "VC", "IO"}
REPEATED = {"CA11", "CA14", "CA17", "PA55"}
EVA99_MA5 = {"NET", "VC", "MPOS", "NETCONF", "SCANNER", "AUTH"}
EVA_BY_BYTE = {0x32: 50, 0x37: 55, 0x63: 99}


def log(msg):
    print(msg, file=sys.stderr, flush=True)


def key_of(fields):
    if fields[0] == "MA5" and len(fields) > 1:
        n = 3 if fields[1] in MA5_INDEXED else 2
    else:
        n = 2 if fields[0] in REPEATED else 1
    return tuple(fields[:n])


def frame(typ, data):
    """Frame in the command layout of GetWriteToVC_Command."""
    n = len(data).to_bytes(4, "little")
    return bytes([STX]) + n + bytes([typ]) + data + bytes([(sum(n) + typ + sum(data)) & 0xFF, ETX])


def framed_reply(payload, bad=False):
    n = len(payload).to_bytes(4, "little")
    cs = (sum(n) + sum(payload) + (1 if bad else 0)) & 0xFF
    return bytes([ACK, STX]) + n + payload + bytes([cs, ETX])


class Device:
    def __init__(self, args):
        self.args = args
        self.eva = {}
        for no in (50, 55, 99):
            with open(os.path.join(args.data_dir, f"eva{no}.txt"), encoding="utf-8") as f:
                self.eva[no] = [l for l in f.read().splitlines() if l]
        self.info_armed = False
        self.blocks = {}

    def apply(self, text):
        for line in text.replace("\r", "\n").split("\n"):
            line = line.rstrip("*")
            if not line:
                continue
            f = line.split("*")
            if f[0] == "PC1" and len(f) >= 4:
                self.set_price(int(f[1]), f[2], f[3])
            elif f[:2] == ["MA5", "XDEL"]:
                self.eva[55] = []
            else:
                no = 99 if f[0] == "MA5" and len(f) > 1 and f[1] in EVA99_MA5 else 55 if f[0] == "PA55" else 50
                lines, key = self.eva[no], key_of(f)
                at = [i for i, l in enumerate(lines) if key_of(l.split("*")) == key]
                if at:
                    lines[at[0]] = line
                else:
                    lines.append(line)
            log(f"write: {line}")

    def set_price(self, level, sel, price):
        lines = self.eva[55]
        at = [i for i, l in enumerate(lines) if key_of(l.split("*")) == ("PA55", sel)]
        if not at:
            lines.append(f"PA55*{sel}*0*0*0*0*0*0*0")
            at = [len(lines) - 1]
        f = lines[at[0]].split("*")
        f[2 + level] = price
        lines[at[0]] = "*".join(f)

    def transactions(self):
        rows = [l.split("*") for l in self.eva[55][:3]]
        return "".join(f"TR*{i}*{r[1]}*{r[3]}*1\r\n" for i, r in enumerate(rows, 1))

    def info(self):
        a = self.args
        guid = bytes.fromhex(a.guid)
        return framed_reply(a.version.encode()[:4].ljust(4) + guid + a.serial.encode()[:8].ljust(8, b"\0"))

    def on_poll(self):
        if self.info_armed:
            self.info_armed = False
            return self.info()
        return bytes([ACK])

    def on_frame(self, typ, data):
        bad = self.args.bad_checksum
        if typ == 0x20 and data[:1] and data[0] in EVA_BY_BYTE:
            no = EVA_BY_BYTE[data[0]]
            text = "".join(l + "\r\n" for l in self.eva[no])
            log(f"read EVA {no}: {len(self.eva[no])} lines")
            time.sleep(self.args.late)
            return framed_reply(frame(0x20, text.encode("utf-8")), bad)
        if typ == 0x21:
            self.apply(data.decode("utf-8", "replace"))
            return bytes([ACK])
        if typ == 0x27:
            self.info_armed = True
            return bytes([ACK])
        if typ == 0x40:
            return framed_reply(self.transactions().encode(), bad)
        if typ == 0x10:
            self.blocks = {}
            log("firmware: reset")
            return bytes([ACK])
        if 0x11 <= typ <= 0x18:
            self.blocks[typ - 0x11] = data
            return bytes([ACK])
        if typ == 0x0F and data == b"\x01":
            image = b"".join(self.blocks.get(i, b"") for i in range(8))
            log(f"firmware: {len(self.blocks)} blocks, {len(image)} bytes")
            if self.args.firmware_out:
                with open(self.args.firmware_out, "wb") as f:
                    f.write(image)
            return bytes([ACK])
        log(f"unknown frame type {typ:02X}")
        return bytes([NAK])

    def feed(self, buf):
        """Takes complete polls and frames off the front of buf; returns the replies."""
        out = b""
        while buf:
            if buf[0] == ENQ:
                del buf[0]
                out += self.on_poll()
            elif buf[0] == STX:
                if len(buf) < 6:
                    break
                n = int.from_bytes(buf[1:5], "little")
                if n > MAX_LEN:
                    log("stray byte 02 (length too large)")
                    del buf[0]
                    continue
                if len(buf) < n + 8:
                    break
                fr = bytes(buf[:n + 8])
                del buf[:n + 8]
                if fr[-1] != ETX or sum(fr[1:-2]) & 0xFF != fr[-2]:
                    log(f"bad frame type {fr[5]:02X}: NAK")
                    out += bytes([NAK])
                else:
                    out += self.on_frame(fr[5], fr[6:-2])
            else:
                log(f"stray byte {buf[0]:02X}")
                del buf[0]
        return out


def main():
    p = argparse.ArgumentParser(description="VenCube device stand-in on a pty")
    p.add_argument("--link", default="./vencube.pty", help="symlink to create for the pty slave")
    p.add_argument("--data-dir", default=HERE, help="folder with eva50.txt, eva55.txt, eva99.txt")
    p.add_argument("--firmware-out", help="file to write a received firmware image to")
    p.add_argument("--version", default="2140", help="4 version characters of the info reply")
    p.add_argument("--serial", default="VC004711", help="8 serial-number characters of the info reply")
    p.add_argument("--guid", default="5A3F0C9E71B24D86A0E1C2D3F4051627", help="16 GUID bytes, hex")
    p.add_argument("--bad-checksum", action="store_true", help="framed answers carry a wrong checksum")
    p.add_argument("--silent", action="store_true", help="never answer")
    p.add_argument("--late", type=float, default=0, help="seconds to wait before answering an EVA read")
    args = p.parse_args()

    dev = Device(args)
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(args.link):
        os.remove(args.link)
    os.symlink(os.ttyname(slave), args.link)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print(args.link, flush=True)
    buf = bytearray()
    try:
        while True:
            buf += os.read(master, 1 << 17)
            out = dev.feed(buf)
            while out and not args.silent:
                out = out[os.write(master, out):]
    except KeyboardInterrupt:
        pass
    finally:
        os.remove(args.link)


if __name__ == "__main__":
    main()
