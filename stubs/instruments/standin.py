#!/usr/bin/env python3
"""Stand-in for the instruments the program talks to, for tests: there is no hardware here.

It plays one instrument on a pseudo-terminal (or on a TCP port, for the GPIB stand-in) and
computes every reply from its own state:
  3900    the humidity generator's serial protocol (setpoints, run state, actual values that
          approach the setpoints, supply pressure, error bits)
  serial  a device described by a .device file: its poll commands get readings in the syntax
          that the file's tokens declare, varying slowly around a base value per item
  34970A  the data-acquisition unit: *IDN?, Conf/Route:Scan setup and READ? per channel

  python3 standin.py 3900 [--link /dev/ttyUSB7] [--error 0x4] [--unit 0|1|2] [--tau 10] [--probe] [--ice] [-v]
          (error bits also from $STANDIN_3900_ERROR, or set later by the command "ER=n")
  python3 standin.py serial FILE.device [--link PATH | --tcp PORT] [-v]
  python3 standin.py 34970A [--device FILE.device] [--link PATH | --tcp PORT] [-v]

The first stdout line is the pty slave path (or 127.0.0.1:PORT with --tcp; PORT 0 picks one).
It runs until SIGTERM/SIGINT, or until stdin closes with --stdin-exit. Lines read on stdin
(unless it is a terminal) are handed to the instrument as commands, for example "ER=4" sets
the 3900's error bits, and the replies go to stdout.
"""
import argparse
import math
import os
import select
import signal
import socket
import sys
import time
import tty
import xml.etree.ElementTree as ET

PA_PER_PSI = 6894.757293168
UNIT_PER_PSI = {0: 1.0, 1: PA_PER_PSI / 1000.0, 2: PA_PER_PSI / 100000.0}  # psia, kPa, bar
MW_WATER, MW_AIR = 18.01528, 28.9645
VERBOSE = False


def log(text):
    if VERBOSE:
        sys.stderr.write(text + "\n")
        sys.stderr.flush()


def num(value):
    return "%.6g" % value


def e_water(t_c):
    """Saturation vapour pressure over water, Pa (Sonntag 1990)."""
    t = t_c + 273.15
    return math.exp(-6096.9385 / t + 21.2409642 - 2.711193e-2 * t + 1.673952e-5 * t * t + 2.433502 * math.log(t))


def e_ice(t_c):
    """Saturation vapour pressure over ice, Pa (Sonntag 1990)."""
    t = t_c + 273.15
    return math.exp(-6024.5282 / t + 29.32707 + 1.0613868e-2 * t - 1.3198825e-5 * t * t - 0.49382577 * math.log(t))


def enhancement(p_pa):
    return 1.0007 + 3.46e-8 * p_pa


def invert(func, target):
    """Temperature (C) at which the increasing func reaches target, by bisection."""
    lo, hi = -120.0, 120.0
    for _ in range(60):
        mid = (lo + hi) / 2.0
        if func(mid) < target:
            lo = mid
        else:
            hi = mid
    return (lo + hi) / 2.0


class Generator3900:
    """Two-pressure generator: saturator at Ps/Ts, test chamber at Pt/Tt; psia inside."""
    COMMANDS = {"PS": None, "PT": None, "TS": None, "TT": None, "FL": None,
                "FP": 0, "DP": 1, "PV": 2, "PW": 3, "RH": 4}
    MAX_DEW_C, MAX_PS, MAX_PT, MAX_FLOW, AMBIENT_PSI, AMBIENT_C = 20.0, 300.0, 50.0, 5.0, 14.7, 20.0

    def __init__(self, args):
        self.unit = args.unit
        self.ice = args.ice
        self.tau = args.tau
        self.probe = args.probe
        self.error = int(args.error or os.environ.get("STANDIN_3900_ERROR", "0"), 0)
        self.state = 0
        self.mode = 0
        self.sp = {"FP": -20.0, "DP": 0.0, "PV": 0.0, "PW": 0.0, "RH": 0.0,
                   "PS": 0.0, "TS": 10.0, "PT": 14.7, "TT": 20.0, "FL": 2.0}
        self.solve_setpoints()
        self.act = {"PS": self.AMBIENT_PSI, "TS": self.AMBIENT_C, "FL": 0.0}
        self.start = self.last = time.monotonic()

    def humidity(self, ps, ts, pt, tt):
        """Frost point, dew point, PPMv, PPMw and %RH made by a saturator at ps/ts (psia, C)."""
        ps_pa, pt_pa = ps * PA_PER_PSI, pt * PA_PER_PSI
        e_sat = enhancement(ps_pa) * (e_ice(ts) if ts < 0.0 else e_water(ts))
        e_test = e_sat / ps_pa * pt_pa
        f_test = enhancement(pt_pa)
        fp = invert(lambda t: f_test * e_ice(t), e_test)
        dp = invert(lambda t: f_test * e_water(t), e_test)
        ppmv = 1e6 * e_sat / (ps_pa - e_sat)
        return [fp, dp, ppmv, ppmv * MW_WATER / MW_AIR, 100.0 * e_test / (f_test * e_water(tt))]

    def solve_setpoints(self):
        """The known item (mode) fixes the others: Ps follows from it, or it from Ps."""
        sp = self.sp
        pt_pa = sp["PT"] * PA_PER_PSI
        if self.mode != 5:
            known = ["FP", "DP", "PV", "PW", "RH"][self.mode]
            value = sp[known]
            if known == "FP":
                x = enhancement(pt_pa) * e_ice(value) / pt_pa
            elif known == "DP":
                x = enhancement(pt_pa) * e_water(value) / pt_pa
            elif known == "RH":
                x = value / 100.0 * enhancement(pt_pa) * e_water(sp["TT"]) / pt_pa
            else:
                ppmv = value if known == "PV" else value * MW_AIR / MW_WATER
                x = ppmv / (1e6 + ppmv)
            e_s = e_ice(sp["TS"]) if sp["TS"] < 0.0 else e_water(sp["TS"])
            ps_pa = e_s / max(x, 1e-12)
            for _ in range(3):
                ps_pa = enhancement(ps_pa) * e_s / max(x, 1e-12)
            sp["PS"] = min(max(ps_pa / PA_PER_PSI, sp["PT"]), self.MAX_PS)
        derived = self.humidity(sp["PS"], sp["TS"], sp["PT"], sp["TT"])
        for i, key in enumerate(["FP", "DP", "PV", "PW", "RH"]):
            if self.mode == 5 or key != ["FP", "DP", "PV", "PW", "RH"][self.mode]:
                sp[key] = derived[i]

    def advance(self):
        now = time.monotonic()
        k = 1.0 - math.exp(-(now - self.last) / self.tau) if self.tau > 0 else 1.0
        self.last = now
        if self.state == 1:
            target = {"PS": self.sp["PS"], "TS": self.sp["TS"], "FL": self.sp["FL"]}
        elif self.state == -1:
            target = {"PS": self.MAX_PS, "TS": self.sp["TS"], "FL": self.MAX_FLOW}
        else:
            target = {"PS": self.AMBIENT_PSI, "TS": self.AMBIENT_C, "FL": 0.0}
        for key, goal in target.items():
            value = self.act[key] + (goal - self.act[key]) * k
            self.act[key] = goal if abs(goal - value) < 0.001 else value

    def test_conditions(self):
        pt, tt = self.sp["PT"], self.sp["TT"]
        if self.probe:
            phase = (time.monotonic() - self.start) / 30.0
            pt, tt = pt + 0.05 * math.sin(phase), tt + 0.05 * math.cos(phase)
        return pt, tt

    def p(self, psia):
        return num(psia * UNIT_PER_PSI[self.unit])

    def handle(self, line):
        self.advance()
        cmd = line.strip().upper()
        if cmd == "":
            return None
        if cmd == "?MP":
            params = [0.0] * 15
            params[1], params[2], params[14] = self.MAX_DEW_C, self.MAX_PS, self.MAX_FLOW
            return " ".join("MP( %d ) %s" % (i, num(v)) for i, v in enumerate(params))
        if cmd == "?UP":
            params = [1.0 if self.ice else 0.0, float(self.unit), 0.0, 0.0, 0.0, MW_AIR, 0.0, self.MAX_PT]
            return " ".join("UP( %d ) %s" % (i, num(v)) for i, v in enumerate(params))
        if cmd == "?SP":
            sp = self.sp
            fields = [num(sp[k]) for k in ("FP", "DP", "PV", "PW", "RH")]
            fields += [self.p(sp["PS"]), num(sp["TS"]), self.p(sp["PT"]), num(sp["TT"]), num(sp["FL"]), str(self.mode)]
            return ",".join(fields)
        if cmd == "?":
            pt, tt = self.test_conditions()
            act = self.act
            fields = [num(v) for v in self.humidity(act["PS"], act["TS"], pt, tt)]
            fields += [self.p(act["PS"]), num(act["TS"]), self.p(pt), num(tt), num(act["FL"]), str(self.state)]
            return ",".join(fields)
        if cmd == "?PG":
            return self.p(325.0 - 3.0 * self.act["FL"])
        if cmd == "?ER":
            return str(self.error)
        if cmd in ("GEN", "PUR", "STO"):
            self.state = {"GEN": 1, "PUR": -1, "STO": 0}[cmd]
            return "OK"
        name, equals, text = cmd.partition("=")
        if equals and (name in self.COMMANDS or name == "ER"):
            try:
                value = float(text) if name != "ER" else int(text, 0)
                if not math.isfinite(value):
                    raise ValueError(text)
            except ValueError:
                return "Invalid value: " + line.strip()
            if name == "ER":
                self.error = value
                return "OK"
            if name in ("PS", "PT"):
                value /= UNIT_PER_PSI[self.unit]
            self.sp[name] = value
            if name == "PS":
                self.mode = 5
            elif self.COMMANDS[name] is not None:
                self.mode = self.COMMANDS[name]
            self.solve_setpoints()
            return "OK"
        return "Unknown command: " + line.strip()


def children(element, tag):
    node = element.find(tag)
    return [] if node is None else [child.text or "" for child in node]


def text_of(element, tag, default=""):
    node = element.find(tag)
    return default if node is None or node.text is None else node.text


def decode(text):
    return text.replace("<CR>", "\r").replace("<LF>", "\n").replace("<T>", "\t")


def base_value(kind, count):
    """A plausible reading for an item described by its type, unit and name."""
    rules = [("°f", 73.4), ("degf", 73.4), ("kelvin", 296.15), ("%rh", 45.0), ("humid", 45.0),
             ("dew", 5.0), ("frost", -5.0), ("temp", 23.0), ("°c", 23.0), ("kpa", 101.3),
             ("hpa", 1013.0), ("mbar", 1013.0), ("bar", 1.013), ("torr", 760.0), ("psi", 14.7),
             ("press", 14.7), ("flow", 2.0), ("volt", 1.0), ("ohm", 108.96), ("res", 108.96),
             ("curr", 0.004)]
    for key, value in rules:
        if key in kind:
            return value
    return 1.0 + count


class SerialDevice:
    """A device as its .device file describes it (DeviceInterfaceLibrary.ConfigFile XML)."""

    def __init__(self, path):
        root = ET.parse(path).getroot()
        self.interval = int(text_of(root, "AccessInterval", "1500")) / 1000.0
        self.setup = []
        self.polls = []
        count = 0
        for cmd in root.iter("CommandFile"):
            tokens = []
            for tok in cmd.iter("TokenFile"):
                kind = " ".join(text_of(tok, t) for t in ("DataType", "Unit", "Name")).lower()
                tokens.append({"index": int(text_of(tok, "Index", "-1")), "id": text_of(tok, "Identifier"),
                               "syntax": text_of(tok, "Syntax"),
                               "phrases": children(tok, "HardwarePhrases"), "base": base_value(kind, count), "n": count})
                count += 1
            self.setup += [decode(s) for s in children(cmd, "SetupCommands") if s]
            self.polls.append({"command": "".join(decode(c) for c in children(cmd, "Commands")),
                               "eot": decode(text_of(cmd, "DataEOT")), "delimiter": decode(text_of(cmd, "Delimiter")),
                               "tokens": tokens})
        self.buffer = ""
        self.start = self.next_unsolicited = time.monotonic()

    def render(self, token, delimited):
        syntax = token["syntax"]
        lead = len(syntax) - len(syntax.lstrip("X"))
        core = syntax.strip("X")
        now = time.monotonic() - self.start
        if token["phrases"]:
            text = token["phrases"][int(now / 10.0) % len(token["phrases"])]
            return lead, text if delimited else text.ljust(len(core))
        value = token["base"] * (1.0 + 0.01 * math.sin(now / 20.0 + token["n"])) + 0.05 * math.sin(now / 7.0)
        digits = core.lstrip("+-±")
        whole, point, frac = digits.partition(".")
        if not core or not digits:
            return lead, "%.4f" % value
        width, decimals = len(whole) + len(point) + len(frac), len(frac)
        limit = 10.0 ** len(whole) - 10.0 ** -decimals
        if abs(token["base"]) > limit:
            value *= limit / 2.0 / abs(token["base"])
        value = min(value, limit) if core[0] in "+-±" else min(abs(value), limit)
        sign = ("-" if value < 0 else "+") if core[0] in "+-±" else ""
        return lead, sign + "%0*.*f" % (width, decimals, abs(max(value, -limit)))

    def reply(self, poll):
        groups = {}
        for token in poll["tokens"]:
            groups.setdefault(token["id"], []).append(token)
        delimiter, lines = poll["delimiter"], []
        filler = "_" if " " in delimiter else " "
        for ident, tokens in groups.items():
            if delimiter:
                fields = {}
                for token in tokens:
                    lead, text = self.render(token, True)
                    fields[max(token["index"], 0)] = filler * lead + text
                cells = [fields.get(i, "0") for i in range(max(fields) + 1)]
                if ident and 0 not in fields:
                    cells[0] = ident
                elif ident:
                    skip = len(ident) if cells[0].startswith(filler * len(ident)) else 0
                    cells[0] = ident + cells[0][skip:]
                line = delimiter.join(cells)
            else:
                chars = list(ident)
                for token in tokens:
                    lead, text = self.render(token, False)
                    start = max(token["index"], 0) + lead
                    chars += [" "] * (start + len(text) - len(chars))
                    chars[start:start + len(text)] = text
                line = "".join(chars)
            lines.append(line + poll["eot"])
        return "".join(lines)

    def feed(self, data):
        self.buffer = (self.buffer + data)[-4096:]
        known = [(c, None) for c in self.setup] + [(p["command"], p) for p in self.polls if p["command"]]
        replies = []
        while True:
            found = [(self.buffer.find(c), -len(c), c, p) for c, p in known if c in self.buffer]
            if not found:
                return "".join(replies)
            _, _, command, poll = min(found, key=lambda f: f[:2])
            self.buffer = self.buffer[self.buffer.find(command) + len(command):]
            replies.append(self.reply(poll) if poll else "")
            log("< %r\n> %r" % (command, replies[-1]))

    def control(self, line):
        return self.feed(decode(line))

    def tick(self):
        """Polls with no command text wait for data the instrument sends unasked."""
        if time.monotonic() < self.next_unsolicited:
            return ""
        self.next_unsolicited = time.monotonic() + self.interval
        return "".join(self.reply(p) for p in self.polls if not p["command"])


class Meter34970A:
    """Data-acquisition unit: per-channel function from Conf commands, scan list, READ?."""
    BASES = {"TEMP": 23.0, "VOLT:DC": 1.0, "VOLT:AC": 0.5, "RES": 108.96, "FRES": 108.96, "CURR:DC": 0.004, "CURR:AC": 0.001}

    def __init__(self, device_path):
        self.functions, self.units, self.scan = {}, {}, []
        self.start = time.monotonic()
        if device_path:
            root = ET.parse(device_path).getroot()
            for setup in root.iter("SetupCommands"):
                for command in setup:
                    self.handle(decode(command.text or ""))
            self.scan = sorted(int(t.findtext("Channel")) for t in root.iter("TokenFile") if int(t.findtext("Channel") or "-1") > 0)

    @staticmethod
    def channels(text):
        inside = text[text.find("(@") + 2:text.rfind(")")] if "(@" in text else ""
        result = []
        for part in filter(None, (p.strip() for p in inside.split(","))):
            first, _, last = part.partition(":")
            result += range(int(first), int(last or first) + 1)
        return result

    def reading(self, channel):
        function = self.functions.get(channel, "VOLT:DC")
        value = self.BASES[function] * (1.0 + 0.002 * math.sin((time.monotonic() - self.start) / 15.0 + channel))
        unit = self.units.get(channel, "C")
        if function == "TEMP" and unit == "F":
            value = value * 9.0 / 5.0 + 32.0
        elif function == "TEMP" and unit == "K":
            value += 273.15
        return "%+.8E" % value

    def handle(self, line):
        replies = []
        for part in line.strip().split(";"):
            cmd = part.strip().lstrip(":").upper()
            if cmd == "*RST":
                self.functions, self.units, self.scan = {}, {}, []
            elif cmd == "*IDN?":
                replies.append("HEWLETT-PACKARD,34970A,0,13-2-2")
            elif cmd == "SYST:ERR?":
                replies.append('+0,"No error"')
            elif cmd.startswith("CONF"):
                function = cmd[4:].lstrip(":").split()[0].rstrip(",")
                function = next((f for f in sorted(self.BASES, key=len, reverse=True) if function.startswith(f)), "VOLT:DC")
                for channel in self.channels(cmd):
                    self.functions[channel] = function
            elif cmd.startswith("UNIT:TEMP"):
                for channel in self.channels(cmd):
                    self.units[channel] = cmd[9:].strip()[:1]
            elif cmd.startswith("ROUT:SCAN") or cmd.startswith("ROUTE:SCAN"):
                self.scan = sorted(set(self.channels(cmd)))
            elif cmd in ("READ?", "MEAS?", "FETC?"):
                replies.append(",".join(self.reading(ch) for ch in self.scan))
        return "\r\n".join(replies) if replies else None


class LineDevice:
    """Cuts the byte stream into CR or LF ended commands and answers each with a CR LF line."""

    def __init__(self, device):
        self.device, self.buffer = device, ""

    def feed(self, data):
        self.buffer += data
        out = []
        while True:
            cut = min([i for i in (self.buffer.find("\r"), self.buffer.find("\n")) if i >= 0], default=-1)
            if cut < 0:
                return "".join(out)
            line, self.buffer = self.buffer[:cut], self.buffer[cut + 1:]
            reply = self.device.handle(line)
            if line.strip():
                log("< %r\n> %r" % (line, reply))
            if reply is not None:
                out.append(reply + "\r\n")

    def control(self, line):
        return self.device.handle(line)

    def tick(self):
        return ""


def main():
    global VERBOSE
    parser = argparse.ArgumentParser(description="Instrument stand-in for tests (no hardware).")
    parser.add_argument("mode", choices=["3900", "serial", "34970A"])
    parser.add_argument("file", nargs="?", help=".device file (serial mode)")
    parser.add_argument("--device", help=".device file whose setup and channels the 34970A starts with")
    parser.add_argument("--link", help="symlink made to the pty slave, removed on exit")
    parser.add_argument("--tcp", type=int, help="serve on 127.0.0.1:PORT instead of a pty (GPIB stand-in)")
    parser.add_argument("--stdin-exit", action="store_true", help="exit when stdin closes")
    parser.add_argument("--error", help="3900 error bits reported by ?ER (else $STANDIN_3900_ERROR)")
    parser.add_argument("--unit", type=int, default=0, choices=[0, 1, 2], help="3900 pressure unit: psia, kPa, bar")
    parser.add_argument("--ice", action="store_true", help="3900 reports humidity with respect to ice")
    parser.add_argument("--probe", action="store_true", help="3900 has test pressure/temperature probes")
    parser.add_argument("--tau", type=float, default=10.0, help="3900 time constant of the actual values, s")
    parser.add_argument("-v", action="store_true", help="log commands and replies to stderr")
    args = parser.parse_args()
    VERBOSE = args.v

    if args.mode == "3900":
        device = LineDevice(Generator3900(args))
    elif args.mode == "34970A":
        device = LineDevice(Meter34970A(args.device))
    elif args.file:
        device = SerialDevice(args.file)
    else:
        parser.error("serial mode needs a .device file")

    def stop(signum, frame):
        raise SystemExit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)

    server = conn = master = slave = None
    link = None
    commands = args.stdin_exit or not sys.stdin.isatty()
    typed = ""
    if args.tcp is not None:
        server = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
        server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
        server.bind(("127.0.0.1", args.tcp))
        server.listen(1)
        print("127.0.0.1:%d" % server.getsockname()[1], flush=True)
    else:
        master, slave = os.openpty()
        tty.setraw(slave)
        path = os.ttyname(slave)
        if args.link:
            if os.path.islink(args.link):
                os.remove(args.link)
            os.symlink(path, args.link)
            link = args.link
        print(path, flush=True)
    try:
        while True:
            watch = [s for s in (master, server if conn is None else conn) if s is not None]
            if commands:
                watch.append(0)
            ready = select.select(watch, [], [], 0.1)[0]
            if 0 in ready:
                chunk = os.read(0, 4096).decode("latin-1")
                if not chunk and args.stdin_exit:
                    break
                commands = bool(chunk)
                typed += chunk
                while "\n" in typed:
                    line, typed = typed.split("\n", 1)
                    print(device.control(line) or "", flush=True)
            data = ""
            if master is not None and master in ready:
                data = os.read(master, 4096).decode("latin-1")
            elif server is not None and server in ready:
                conn = server.accept()[0]
                log("connected")
            elif conn is not None and conn in ready:
                chunk = conn.recv(4096)
                if not chunk:
                    conn.close()
                    conn = None
                    log("disconnected")
                data = chunk.decode("latin-1")
            reply = device.feed(data) if data else ""
            reply += device.tick()
            if reply and master is not None:
                os.write(master, reply.encode("latin-1"))
            elif reply and conn is not None:
                conn.sendall(reply.encode("latin-1"))
    finally:
        if link and os.path.islink(link) and os.readlink(link) == os.ttyname(slave):
            os.remove(link)


if __name__ == "__main__":
    main()
