#!/usr/bin/env python3
"""Stand-in for the devices: a DM01 pressure gauge with leakage datalogger, or a DM10 transmitter.

It plays the device on one end of a pseudo-terminal pair made by socat, keeps the device's memory
in an image file (loaded at start, saved after each write) and answers every frame
[id][n][n data bytes][XOR checksum] from that state. The pressure falls from its start value by a
set leak rate. The DM01 records one value per datalogger interval while its state is RUN or
START_BY_USER and writes the table entry on STOP; the lines 'start' and 'stop' on standard input
are its own start/stop button.

usage: device.py dm01|dm10 IMAGE PORT [--pressure P] [--leak-rate R] [--temperature T] [--firmware M.N] [--hold PORT]
"""
import argparse, datetime, math, os, select, struct, sys, time, tty

TIME_BASE = datetime.datetime(2000, 1, 1)

# DM01 memory: factory data, menu settings, values from 64 (12 bytes each), table from 102100 (53 bytes each)
ADR_LOWER_RANGE, ADR_UPPER_RANGE, ADR_USER_OFFSET, ADR_UNIT, ADR_SERIAL = 0, 4, 8, 12, 13
ADR_CLOCK_OFFSET, ADR_UNIT_PRESSURE, ADR_UNIT_TEMPERATURE, ADR_INTERVALL = 17, 22, 23, 32
ADR_USER_UNIT, ADR_VALUES, ADR_TABLE, ENTRY = 38, 64, 102100, 53
# the stand-in's own part: leakage settings, counts, module serial and temperature range
ADR_LEAKAGE, ADR_COUNT_VALUES, ADR_COUNT_TABLE, ADR_MODULE_SERIAL, ADR_TEMPERATURE_RANGE = 131000, 131020, 131022, 131024, 131028
# where WriteMenuSettings' bytes 6..21 are kept (the delete flag at 15 is not kept)
MENU = [22, 23, 24, 25, 26, 31, 32, 33, 34, None, 27, 28, 29, 30, 51, 52]
INTERVALLS = [1, 60, 3600, 86400]
STATE_RUN, STATE_STOP, STATE_START_BY_USER = 1, 2, 4


def frame(spez_id, data):
    raw = bytes([spez_id, len(data)]) + bytes(data)
    crc = 0
    for b in raw:
        crc ^= b
    return raw + bytes([crc])


class Device:
    size = 256

    def __init__(self, args):
        self.args, self.image, self.started = args, args.image, time.time()
        if os.path.exists(self.image):
            with open(self.image, 'rb') as f:
                self.mem = bytearray(f.read().ljust(self.size, b'\0'))
        else:
            self.mem = bytearray(self.size)
            self.defaults()
            self.save()

    def save(self):
        with open(self.image, 'wb') as f:
            f.write(self.mem)

    def get(self, fmt, adr):
        return struct.unpack_from('<' + fmt, self.mem, adr)[0]

    def put(self, fmt, adr, value):
        struct.pack_into('<' + fmt, self.mem, adr, value)

    def raw_pressure(self):
        return max(0.0, self.args.pressure - self.args.leak_rate * (time.time() - self.started))

    def firmware(self):
        return [int(x) for x in self.args.firmware.split('.')]

    def answer(self, spez_id, data):
        d = bytes(data)
        if spez_id == 1:
            return [d[0], self.mem[d[0]]]
        if spez_id == 2:
            self.mem[d[0]] = d[1]
            self.save()
            return d
        return self.command(spez_id, d)

    def tick(self):
        pass

    def line(self, text):
        pass


class Dm01(Device):
    size = 131072

    def defaults(self):
        self.put('f', ADR_LOWER_RANGE, 0.0)
        self.put('f', ADR_UPPER_RANGE, 16.0)
        self.put('I', ADR_SERIAL, 15001)
        self.mem[22:35] = bytes([0, 0, 0, 1, 30, 5, 5, 10, 50, 1, 0, 12, 0])
        self.mem[ADR_USER_UNIT:ADR_USER_UNIT + 8] = b'bar'.ljust(8, b'\0')
        self.put('f', 46, 1.0)
        self.mem[51:53] = bytes([1, 2])
        self.mem[ADR_LEAKAGE:ADR_LEAKAGE + 19] = b'LEAK01'.ljust(8, b'\0') + struct.pack('<ffBh', -0.5, 0.5, 0, 60)
        self.put('I', ADR_MODULE_SERIAL, 20001)
        struct.pack_into('<ff', self.mem, ADR_TEMPERATURE_RANGE, -20.0, 80.0)

    def __init__(self, args):
        Device.__init__(self, args)
        self.recording, self.next_value = False, 0.0

    def clock(self):
        return datetime.datetime.now() + datetime.timedelta(seconds=self.get('i', ADR_CLOCK_OFFSET))

    def pressure(self):
        return self.raw_pressure() - self.get('f', ADR_USER_OFFSET)

    def value_address(self, index):
        return ADR_VALUES + index * 12

    def tick(self):
        count = self.get('H', ADR_COUNT_VALUES)
        if self.recording and time.time() >= self.next_value and self.value_address(count + 1) <= ADR_TABLE:
            seconds = int((self.clock() - TIME_BASE).total_seconds())
            struct.pack_into('<Iff', self.mem, self.value_address(count), seconds, self.pressure(), self.args.temperature)
            self.put('H', ADR_COUNT_VALUES, count + 1)
            self.next_value += INTERVALLS[self.mem[ADR_INTERVALL] % 4]
            self.save()

    def set_state(self, state):
        if state in (STATE_RUN, STATE_START_BY_USER) and not self.recording:
            self.recording, self.first, self.next_value = True, self.get('H', ADR_COUNT_VALUES), time.time()
            self.tick()
        elif state == STATE_STOP and self.recording:
            self.recording = False
            self.write_entry()

    def write_entry(self):
        last, entries = self.get('H', ADR_COUNT_VALUES) - 1, self.get('H', ADR_COUNT_TABLE)
        adr = ADR_TABLE + entries * ENTRY
        if last < self.first or adr + ENTRY > ADR_LEAKAGE:
            return
        values = [struct.unpack_from('<Iff', self.mem, self.value_address(i)) for i in range(self.first, last + 1)]
        pressures = [v[1] for v in values]
        seconds = values[-1][0] - values[0][0]
        loss = (pressures[0] - pressures[-1]) * 60 / seconds if seconds > 0 else 0.0
        tag, lower, upper = self.mem[ADR_LEAKAGE:ADR_LEAKAGE + 8], self.get('f', ADR_LEAKAGE + 8), self.get('f', ADR_LEAKAGE + 12)
        major, minor = self.firmware()
        self.mem[adr:adr + ENTRY] = (struct.pack('<IIIff', self.value_address(self.first), self.value_address(last), values[0][0], min(pressures), max(pressures))
                                     + bytes([self.mem[ADR_UNIT_PRESSURE], minor, major, 1]) + struct.pack('<fff', loss, upper, lower)
                                     + bytes(tag) + struct.pack('<?ff', False, 0.0, 0.0))
        self.put('H', ADR_COUNT_TABLE, entries + 1)
        self.save()

    def line(self, text):
        if text == 'start':
            self.set_state(STATE_START_BY_USER)
        elif text == 'stop':
            self.set_state(STATE_STOP)

    def command(self, spez_id, d):
        mem = self.mem
        if spez_id == 6:
            return struct.pack('<H', self.get('H', ADR_COUNT_VALUES))
        elif spez_id == 7:
            self.put('f', ADR_USER_OFFSET, self.raw_pressure())
        elif spez_id == 8:
            self.put('f', ADR_USER_OFFSET, 0.0)
        elif spez_id == 9:
            mem[ADR_USER_UNIT:ADR_USER_UNIT + 12] = d[:12]
        elif spez_id == 10:
            self.put('i', ADR_CLOCK_OFFSET, math.ceil((datetime.datetime(2000 + d[2], d[1], d[0], d[3], d[4], d[5]) - datetime.datetime.now()).total_seconds()))
            for i, adr in enumerate(MENU):
                if adr is not None:
                    mem[adr] = d[6 + i]
            if d[15]:
                self.recording = False
                self.put('H', ADR_COUNT_VALUES, 0)
                self.put('H', ADR_COUNT_TABLE, 0)
        elif spez_id == 11:
            c = self.clock()
            return [c.day, c.month, c.year - 2000, c.hour, c.minute, c.second] + [0 if adr is None else mem[adr] for adr in MENU]
        elif spez_id == 12:
            return struct.pack('<H', self.get('H', ADR_COUNT_TABLE))
        elif spez_id == 13:
            return struct.pack('<I', self.get('I', ADR_MODULE_SERIAL)) + mem[ADR_UNIT:ADR_UNIT + 1] + mem[ADR_LOWER_RANGE:ADR_LOWER_RANGE + 8]
        elif spez_id == 14:
            self.set_state(d[0])
        elif spez_id == 15:
            mem[ADR_LEAKAGE:ADR_LEAKAGE + 19] = d[:19]
        elif spez_id == 16:
            return mem[ADR_LEAKAGE:ADR_LEAKAGE + 19]
        elif spez_id in (17, 18):
            adr, count = d[0] | d[1] << 8 | d[2] << 16, d[3]
            if spez_id == 18:
                mem[adr:adr + count] = d[4:4 + count]
                self.save()
                return d
            return d[:4] + mem[adr:adr + count]
        elif spez_id in (19, 20):
            return mem[(spez_id - 19) * 4:(spez_id - 18) * 4]
        elif spez_id in (21, 22):
            return mem[ADR_TEMPERATURE_RANGE + (spez_id - 21) * 4:ADR_TEMPERATURE_RANGE + (spez_id - 20) * 4]
        elif spez_id in (23, 24):
            return [mem[ADR_UNIT_PRESSURE + spez_id - 23]]
        elif spez_id == 25:
            return struct.pack('<f', self.pressure())
        elif spez_id == 26:
            return struct.pack('<f', self.args.temperature)
        elif spez_id == 27:
            return self.firmware()
        elif spez_id == 28:
            return struct.pack('<H', 1)
        else:
            return None
        self.save()
        return []


class Dm10(Device):
    def defaults(self):
        struct.pack_into('<hhHHBBIBB', self.mem, 0, 0, 10, 4000, 800, 1, 2, 10001, 3, 1)

    def command(self, spez_id, d):
        mem = self.mem
        if spez_id == 3:
            lower, upper, end, offset = struct.unpack_from('<hhHH', mem, 0)
            adc = offset + (self.raw_pressure() - lower) * (end - offset) / ((upper - lower) or 1)
            return struct.pack('<H', int(min(max(adc, 0), 65535)))
        if spez_id == 4:
            self.started = time.time()
            return []
        if spez_id == 5:
            return [mem[0x0F], mem[0x0E], 0]
        if spez_id == 6:
            return struct.pack('<f', 3.14159)
        return None


def main():
    parser = argparse.ArgumentParser(description='Stand-in for the DM01 and the DM10')
    parser.add_argument('kind', choices=['dm01', 'dm10'])
    parser.add_argument('image')
    parser.add_argument('port')
    parser.add_argument('--pressure', type=float, default=10.0)
    parser.add_argument('--leak-rate', type=float, default=0.01)
    parser.add_argument('--temperature', type=float, default=21.5)
    parser.add_argument('--firmware', default='2.1')
    parser.add_argument('--hold', help='the other end of the pair, held open so that socat goes on when the program closes it')
    args = parser.parse_args()

    device = Dm01(args) if args.kind == 'dm01' else Dm10(args)
    fd = os.open(args.port, os.O_RDWR | os.O_NOCTTY)
    tty.setraw(fd)
    if args.hold:
        os.open(args.hold, os.O_RDWR | os.O_NOCTTY)
    inputs = [fd, sys.stdin]
    buffer, last = b'', time.time()
    while True:
        ready = select.select(inputs, [], [], 0.1)[0]
        device.tick()
        if sys.stdin in ready:
            text = sys.stdin.readline()
            if not text:
                inputs.remove(sys.stdin)
            device.line(text.strip())
        if fd not in ready:
            if buffer and time.time() - last > 0.5:
                buffer = b''
            continue
        buffer, last = buffer + os.read(fd, 256), time.time()
        while len(buffer) >= 2 and len(buffer) >= buffer[1] + 3:
            request, buffer = buffer[:buffer[1] + 3], buffer[buffer[1] + 3:]
            if frame(request[0], request[2:-1]) != request:
                continue
            data = device.answer(request[0], request[2:-1])
            if data is not None:
                os.write(fd, frame(request[0], data))


if __name__ == '__main__':
    main()
