#!/usr/bin/env python3
"""Stand-in for the simulator's BVE.exe 4.2.1947.25355: writes a file of its length, version and display values.
The file is a shell script too: started, it appends the window and full-screen sizes it holds to BVE.log beside it.
Usage: python3 stubs/make-bve.py PATH"""
import os
import struct
import sys

WINDOW = (0xD1459, 0xD1469)
FULLSCREEN = (0xB3836, 0xB3846)

script = '''#!/bin/sh
# Stand-in for BVE.exe, written by stubs/make-bve.py.
r() { od -An -t d4 -j $1 -N 4 "$0" | tr -d ' '; }
echo "BVE.exe started: window $(r %d) x $(r %d), full screen $(r %d) x $(r %d)" >> "$(dirname "$0")/BVE.log"
exit 0
''' % (WINDOW + FULLSCREEN)

data = bytearray(0x133000)
data[:len(script)] = script.encode()
data[0x1282E4:0x1282E4 + 29] = '4.2.1947.25355'.encode('utf-16-le') + b'\0'
for offset, value in zip(WINDOW + FULLSCREEN, (640, 480, 800, 600)):
    data[offset:offset + 4] = struct.pack('<i', value)
for offset, value in ((0xE0F79, 4 / 3), (0xD2205, 628.3185), (0xD2211, 78.53982)):
    data[offset:offset + 4] = struct.pack('<f', value)
with open(sys.argv[1], 'wb') as f:
    f.write(data)
os.chmod(sys.argv[1], 0o755)
