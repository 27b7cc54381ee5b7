#!/usr/bin/env python3
"""Stand-in for the splicer's controller board (the device on spControl): a simulator on a
pseudo-terminal linked as a serial device name (default /dev/ttyS9) that Mono's
SerialPort.GetPortNames() lists. Mono needs stubs/ptyshim (LD_PRELOAD) to open a pty.

The controller link (documented also at the top of src/AxisControl.cs):
Command, program -> board, 13 bytes: 'C:' unit(1) op(1) value(int32 BE) speed(int32 BE, pulses/s) ';'
  unit 1..11 axes: op 1 move by value pulses, 2 move to value, 3 jog toward sign(value),
                   4 stop, 5 zero the position; speed 0 -> DEFAULT_SPEED.
  unit 0 heater:   op 1 discharge at value/10 W (also changes the power while on), 2 off,
                   3 LED on, 4 LED off.
Status, board -> program, every 50 ms, 87 bytes: 'L:' at 0, ';' at 86, other bytes zero but:
  axis blocks (axes 1..11) at 2,8,14,20,28,34,40,46,54,60,66: status uint16 BE (bit0 moving,
  bit1 positive limit, bit2 negative limit) + position int32 BE in pulses;
  heater block at 80: status uint16 BE (bit0 discharging, bit1 LED on) + power uint16 BE in
  0.1 W (0 while off) + 2 zero bytes.
Axes move at the commanded speed and stop at their travel ends with that limit bit on; the bit
is on while the axis stands at the end. Travel ends are fixed; zeroing (op 5) shifts only the
reported position.
"""
import argparse
import fcntl
import os
import select
import signal
import struct
import termios
import time
import tty

OFFSETS = [2, 8, 14, 20, 28, 34, 40, 46, 54, 60, 66]
# Travel ends in pulses from the start position: X/Y/X1/Y1 (1-8), left/right Z (9, 10), electrode Z (11).
TRAVEL = [(-20000, 20000)] * 8 + [(-60000, 60000)] * 2 + [(-30000, 120000)]
DEFAULT_SPEED = 20000
PERIOD = 0.05


class Axis:
    def __init__(self, low, high):
        self.low, self.high = low, high
        self.pos = 0.0          # physical position, pulses
        self.zero = 0.0         # physical position of reported 0
        self.target = None      # physical target while moving
        self.speed = DEFAULT_SPEED

    def command(self, op, value, speed):
        if op == 1:
            self.target = self.pos + value
        elif op == 2:
            self.target = self.zero + value
        elif op == 3:
            self.target = self.high if value > 0 else self.low if value < 0 else None
        elif op == 4:
            self.target = None
        elif op == 5:
            self.zero = self.pos
            return
        self.speed = abs(speed) or DEFAULT_SPEED

    def step(self, dt):
        if self.target is None:
            return
        goal = min(max(self.target, self.low), self.high)
        d = self.speed * dt
        if abs(goal - self.pos) <= d:
            self.pos, self.target = goal, None
        else:
            self.pos += d if goal > self.pos else -d

    def block(self):
        status = (self.target is not None) | (self.pos >= self.high) << 1 | (self.pos <= self.low) << 2
        return status, int(round(self.pos - self.zero))


def main():
    parser = argparse.ArgumentParser(description="controller board simulator")
    parser.add_argument("--link", default="/dev/ttyS9")
    link = parser.parse_args().link

    master, slave = os.openpty()
    tty.setraw(slave)
    fcntl.fcntl(master, fcntl.F_SETFL, fcntl.fcntl(master, fcntl.F_GETFL) | os.O_NONBLOCK)
    if os.path.islink(link):
        os.unlink(link)
    os.symlink(os.ttyname(slave), link)

    def stop(signum, frame):
        raise SystemExit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)

    axes = [Axis(low, high) for low, high in TRAVEL]
    heater = {"on": False, "power": 0, "led": False}
    buf = b""
    last = next_frame = time.monotonic()
    try:
        while True:
            ready, _, _ = select.select([master], [], [], max(0.0, next_frame - time.monotonic()))
            if ready:
                try:
                    buf += os.read(master, 4096)
                except (BlockingIOError, OSError):
                    pass
            # Commands: resync on anything that is not a 13-byte 'C:' ... ';' frame.
            while len(buf) >= 13:
                if buf[0:2] != b"C:" or buf[12:13] != b";":
                    buf = buf[1:]
                    continue
                unit, op, value, speed = struct.unpack(">BBii", buf[2:12])
                buf = buf[13:]
                if 1 <= unit <= 11:
                    axes[unit - 1].command(op, value, speed)
                elif unit == 0:
                    if op == 1:
                        heater["on"], heater["power"] = True, min(max(value, 0), 65535)
                    elif op == 2:
                        heater["on"] = False
                    elif op in (3, 4):
                        heater["led"] = op == 3
            now = time.monotonic()
            if now < next_frame:
                continue
            next_frame = max(next_frame + PERIOD, now)
            for axis in axes:
                axis.step(now - last)
            last = now
            frame = bytearray(87)
            frame[0:2], frame[86] = b"L:", ord(";")
            for axis, offset in zip(axes, OFFSETS):
                struct.pack_into(">Hi", frame, offset, *axis.block())
            struct.pack_into(">HH", frame, 80, heater["on"] | heater["led"] << 1,
                             heater["power"] if heater["on"] else 0)
            # Frames nobody reads pile up in the slave's input queue: keep only the recent ones.
            pending = struct.unpack("i", fcntl.ioctl(slave, termios.FIONREAD, b"\0\0\0\0"))[0]
            if pending > 87 * 20:
                termios.tcflush(slave, termios.TCIFLUSH)
            try:
                os.write(master, frame)
            except (BlockingIOError, OSError):
                pass
    finally:
        if os.path.islink(link) and os.readlink(link) == os.ttyname(slave):
            os.unlink(link)


if __name__ == "__main__":
    main()
