#!/usr/bin/env python3
"""Stand-in for a weather station on a serial line (there is no device on these machines).

Opens a pseudo-terminal in raw mode and links it as COMn in the port folder of the SerialPort
stand-in ($WETTERSTATION_PORTS, by default wetterstation-ports in the system's temp folder), then
behaves like the model named: the RS485 models send their frame once a second; the Modbus models
and the sun sensor (P03_SOMFY) answer the request frames that WeatherStationBuilder defines.
Every frame is laid out field by field as WeatherStationBuilder lays it out and carries the check
value that ErrorChecker expects; the readings come from the command line, date and time from the
clock. It prints each request it receives and each frame it sends, and removes its link when it
ends.

    python3 stubs/weather_station.py COM3 P03_RS485_CET temp=-3.5 wind=12.4 rain=1
"""
import datetime
import os
import pty
import select
import signal
import sys
import tempfile
import termios
import time
import tty

READINGS = {  # name: default; sun values in kLux, daylight in lux, wind in m/s, angles in degrees
    'temp': 21.5, 'south': 12, 'west': 5, 'east': 0, 'twilight': 0, 'daylight': 250,
    'wind': 3.4, 'rain': 0, 'gps': 1, 'azimuth': 180.0, 'elevation': 35.5,
    'longitude': 8.7, 'latitude': 49.4,
}
MODBUS_DATA = bytes([0x01, 0x04, 0x00, 0x00, 0x00, 0x11, 0x30, 0x06])
SOMFY_DATA = bytes([0x03, 0x0F, 0x5F])
SOMFY_ACKNOWLEDGE = bytes([0x0A, 0x07, 0x40, 0x40, 0x40, 0x40, 0x00, 0xFF, 0xFF, 0x3C])
RS485_MODELS = ('P03_RS485_basic', 'P03_RS485_CET', 'P03_RS485_GPS',
                'P04_RS485_basic', 'P04_RS485_CET', 'P04_RS485_GPS')
MODELS = RS485_MODELS + ('P03_MODBUS', 'P03_MODBUS_GPS', 'P03_SOMFY')


def crc16(data):
    """CRC-16, reflected polynomial 0xA001 from 0xFFFF (Modbus RTU)."""
    crc = 0xFFFF
    for byte in data:
        crc ^= byte
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def crc8(data):
    """CRC-8, polynomial 0xA5 from 0, most significant bit first."""
    crc = 0
    for byte in data:
        crc ^= byte
        for _ in range(8):
            crc = ((crc << 1) ^ 0xA5) & 0xFF if crc & 0x80 else (crc << 1) & 0xFF
    return crc


def yes_no(value):
    return b'J' if value else b'N'


def signed(value, size):
    return int(round(value)).to_bytes(size, 'big', signed=True)


def unsigned(value, size):
    return int(round(value)).to_bytes(size, 'big')


def direction(value, positive, negative, width):
    """E.g. 8.7 -> 'O008.7' (width 6) or 49.4 -> 'N49.4' (width 5)."""
    text = '%0*.1f' % (width - 1, abs(value))
    return ((positive if value >= 0 else negative) + text).encode()


def rs485_frame(model, r, now):
    gps = model.endswith('GPS')
    frame = b'G' if gps else b'W'
    frame += b'%+05.1f' % r['temp'] + b'%02d%02d%02d' % (r['south'], r['west'], r['east'])
    frame += yes_no(r['twilight']) + b'%03d' % r['daylight'] + b'%04.1f' % r['wind'] + yes_no(r['rain'])
    clock = b'%d' % now.isoweekday() + now.strftime('%d%m%y%H%M%S').encode()
    if model.endswith('basic'):
        frame += b'0' * 14 if model.startswith('P03') else b''
    elif gps:
        frame += clock + (b'1' if r['gps'] else b'0') + b'%05.1f' % r['azimuth'] + b'%+05.1f' % r['elevation']
        frame += direction(r['longitude'], 'O', 'W', 6) + direction(r['latitude'], 'N', 'S', 5)
    else:
        frame += clock + yes_no(time.localtime().tm_isdst > 0)
    return frame + b'%04d' % sum(frame) + b'\x03'


def modbus_frame(model, r, now):
    frame = bytes([0x01, 0x04, 34]) + signed(r['temp'] * 10, 2)
    frame += unsigned(r['south'], 2) + unsigned(r['west'], 2) + unsigned(r['east'], 2)
    frame += unsigned(r['daylight'], 2) + unsigned(r['wind'] * 10, 2)
    if model == 'P03_MODBUS_GPS':
        frame += bytes([1 if r['gps'] else 0, 1 if r['rain'] else 0])
        for part in (now.day, now.month, now.year % 100, now.hour, now.minute, now.second):
            frame += unsigned(part, 2)
        frame += signed(r['azimuth'] * 10, 2) + signed(r['elevation'] * 10, 2)
        frame += signed(r['longitude'] * 100, 2) + signed(r['latitude'] * 100, 2)
    else:
        frame += bytes([0, 1 if r['rain'] else 0]) + bytes(20)
    crc = crc16(frame)
    return frame + bytes([crc & 0xFF, crc >> 8])


def with_crc8(frame):
    return frame + bytes([crc8(frame)])


def somfy_data(r, now):
    intensity = bytes([25, 0x0F]) + unsigned(r['east'] * 1000, 2) + unsigned(r['south'] * 1000, 2)
    intensity += unsigned(r['west'] * 1000, 2) + bytes(10) + unsigned(r['wind'], 1) + bytes(2)
    intensity += signed(r['temp'], 1) + bytes([1 if r['rain'] else 0, 0])
    midnight = now.replace(hour=0, minute=0, second=0, microsecond=0)
    position = bytes([18, 0x0F, now.second, now.minute, now.hour, now.weekday(), now.day, now.month])
    position += unsigned(now.year, 2) + bytes([1 if time.localtime().tm_isdst > 0 else 0])
    position += unsigned((now - midnight).seconds // 60, 2)
    position += unsigned((now.date() - datetime.date(2000, 1, 1)).days, 2)
    # The program shows this sensor's GPS flag inverted (DataViewer.ConvertValueAnimeo): 0 is OK.
    position += bytes([0, 0 if r['gps'] else 1])
    return with_crc8(intensity) + with_crc8(position)


def answer(model, request, r):
    """The reply to a request frame, or None where the model has none."""
    now = datetime.datetime.now()
    if model.startswith('P03_MODBUS') and request == MODBUS_DATA:
        return modbus_frame(model, r, now)
    if model == 'P03_SOMFY' and request == SOMFY_DATA:
        return somfy_data(r, now)
    if model == 'P03_SOMFY' and request == SOMFY_ACKNOWLEDGE:
        return with_crc8(bytes([5, 0x07, 0, 0]))
    return None


def show(prefix, data):
    print(prefix, ' '.join('%02X' % b for b in data), flush=True)


def main(argv):
    if len(argv) < 3 or argv[2] not in MODELS or not argv[1].startswith('COM'):
        sys.exit('usage: weather_station.py COMn MODEL [name=value ...]\nmodels: ' + ' '.join(MODELS)
                 + '\nreadings: ' + ' '.join('%s=%s' % item for item in READINGS.items()))
    port, model = argv[1], argv[2]
    readings = dict(READINGS)
    for arg in argv[3:]:
        name, _, value = arg.partition('=')
        if name not in READINGS:
            sys.exit('unknown reading: ' + name)
        readings[name] = float(value)

    folder = os.environ.get('WETTERSTATION_PORTS') or os.path.join(tempfile.gettempdir(), 'wetterstation-ports')
    os.makedirs(folder, exist_ok=True)
    link = os.path.join(folder, port)
    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print('%s on %s -> %s' % (model, link, os.ttyname(slave)), flush=True)

    try:
        next_frame = time.monotonic()
        request = b''
        while True:
            if model in RS485_MODELS and time.monotonic() >= next_frame:
                # Frames that nobody read within a second are dropped, as on a real line.
                termios.tcflush(slave, termios.TCIFLUSH)
                frame = rs485_frame(model, readings, datetime.datetime.now())
                os.write(master, frame)
                show('sent', frame)
                next_frame += 1.0
            ready, _, _ = select.select([master], [], [], max(0.0, next_frame - time.monotonic()) if model in RS485_MODELS else 1.0)
            if not ready:
                continue
            request += os.read(master, 1024)
            # A request is complete once the line has been quiet for 50 ms.
            while select.select([master], [], [], 0.05)[0]:
                request += os.read(master, 1024)
            show('request', request)
            reply = answer(model, request, readings)
            if reply is not None:
                os.write(master, reply)
                show('sent', reply)
            request = b''
    except KeyboardInterrupt:
        pass
    finally:
        if os.path.lexists(link) and os.readlink(link) == os.ttyname(slave):
            os.remove(link)
        os.close(master)
        os.close(slave)


if __name__ == '__main__':
    main(sys.argv)
