#!/usr/bin/env python3
"""Stand-in for the measuring devices of 008 TalteNex, one mode per device:

  disto    the laser meter (DISTO) on a serial or Bluetooth COM port, read by Telemetre.cs
           (settings "General"/"AppareilMesure" 0 or 1; port "General"/"Port COM", default 6)
  disto3d  the Leica 3D Disto on a serial port, read by Disto3D.cs
           (AppareilMesure 3; port "Disto3D"/"Port COM", default 70)
  dst360   the DST360 Bluetooth keyboard device, read keystroke by keystroke by Telemetre3D.cs
           (AppareilMesure 2; no port)
  shim     builds out/libptymodem.so from ptymodem.c (the modem lines a pseudo-terminal lacks)

The code opens the port by the name "COM<n>", n from the settings. Under Mono on Linux that name
is a plain path, relative to the program's working folder, so for disto and disto3d this script
opens a pseudo-terminal and links <dir>/COM<n> to it (dir: the folder the program is started in).
Mono 6.8 refuses to open a pseudo-terminal unless ptymodem's library is preloaded, so run the
program with LD_PRELOAD=<repo>/out/libptymodem.so, and the tests with
`dotnet test ... -e LD_PRELOAD=<repo>/out/libptymodem.so` (the variable reaches the test host only).

Usage:
  python3 stubs/devices/simulateur.py shim [--out DIR]
  python3 stubs/devices/simulateur.py disto   [--port N] [--dir DIR] [ACTIONS]
  python3 stubs/devices/simulateur.py disto3d [--port N] [--dir DIR] [ACTIONS]
  python3 stubs/devices/simulateur.py dst360  [--table plain|maj|14CHARS] [--delai S] [ACTIONS]
ACTIONS: -e 'ACTION' (repeatable), --script FILE (one action a line, '#' starts a comment), --stdin
(then read actions from standard input: the device stops when it closes). Otherwise, after the
actions, a serial device goes on answering until it is stopped (SIGTERM, Ctrl-C) or runs "quit";
dst360 stops. The link is removed when the device stops.

Standard output, one line each, flushed: "READY <path of the port link>" (serial) or "READY"
(dst360), "<< CMD" for each command the code wrote, ">> LINE" for each line sent, "KEY <code>" for
each keystroke of dst360, "FAIL <why>" (then exit status 1).

Actions of every mode:
  wait S                      pause S seconds
  echo TEXT                   print TEXT (a marker for whoever reads the output)
  quit                        stop now
Actions of disto and disto3d:
  send TEXT                   send TEXT and CR LF (\\r \\n \\t \\xNN \\uNNNN escapes)
  raw TEXT                    send TEXT as it is (escapes too), nothing added
  expect PATTERN              wait for a command matching PATTERN (shell wildcards) among those
                              not yet expected; FAIL if none comes in time
  timeout S                   the time expect waits from now on (default 10 seconds)
  on PATTERN => R1 | R2       from now on answer a matching command with the lines R1, R2 instead
                              of the device's own answer ("-" alone: no answer)
disto (a DISTO sends GSI words of 16 characters and answers "?" to each command but "cfm"):
  distance M                  word 31, millimetres: "31..00+00002345 "
  angle DEG                   word 22, hundredths of a degree
  surface M2                  word 31 with the surface mark: "314..0+00012000 " (thousandths)
  model MMMM SSSS             word 13: model and serial number
  error NNN                   "@ENNN"
disto3d (answers as the 3D Disto: "?" when done, "*" and WI words for a reading, "00NN/DDDD" for
a setting, "@Ennn" for an error):
  units deg|gon m|ft          units of its answers (default deg m); POSIT angles are read in them
  point X Y Z                 aim at the point X Y Z (metres, the device's frame, from its station)
  aim HZ V D                  aim by angles (degrees; HZ counterclockwise from X, V from the
                              zenith) and slope distance D (metres)
  measure                     send a reading as its own button does (WI 11 21 31 81 82 83)
  busy                        send "@W100"
  Commands: x, a, b -> "?"; GET/M/WIa/WIb... -> a reading of the aimed point; GET/I/WI... ->
  the words without measuring; POSIT/A/hz/v -> turn, "?"; SET/36/n laser, SET/173/n tilt sensor
  -> "?"; CONF/36, CONF/173 -> "0036/000n", "0173/000n"; PUT/84|85|86 station X|Y|Z -> "?";
  anything else -> "@E100".
dst360 (types as the device does: a frame between two '\u2192', each character of
"distance;x;y;z" typed as the key at the same place in the table; plain "0123456789;-,.",
maj \u00e0&\u00e9"'(-\u00e8_\u00e7.6?; (Caps Lock), or 14 characters of one's own):
  point D X Y Z               one framed transfer
  frame TEXT                  TEXT encoded and framed
  keys TEXT                   TEXT typed as it is (escapes; \\u2192 is the frame mark)
  Each keystroke is printed "KEY <code point>" --delai seconds apart (default 0.02), for the
  test to hand to FormPrincipale.ProcessDialogChar (or Telemetre3D.AnalyseValeurCommeClavier)
  as the keyboard would. (Typed into Xvfb by xdotool, Mono's X11 keyboard drops '→' and
  the accented keys, so the keys are not typed on the display.)

tests/TalteNex.Tests/AppareilsTests.cs drives it like this: it starts "simulateur.py disto --dir
<the test host's folder> --stdin", reads up to "READY", connects through the program (the
Bluetooth menu), writes "distance 2.345" to its input and sees the value reach the command pane;
closing the input stops the device and removes its link.
"""
import argparse
import fnmatch
import math
import os
import queue
import re
import signal
import subprocess
import sys
import termios
import threading
import time
import tty

MARQUE = '\u2192'
TABLE_PLAIN = "0123456789;-,."
TABLE_MAJ = "\u00e0&\u00e9\"'(-\u00e8_\u00e7.6?;"

_verrou_sortie = threading.Lock()


def sortie(texte):
	with _verrou_sortie:
		sys.stdout.write(texte + "\n")
		sys.stdout.flush()


def echec(texte):
	sortie("FAIL " + texte)
	raise SystemExit(1)


def deseq(texte):
	"""Turns the escapes \\r \\n \\t \\xNN \\uNNNN \\\\ into their characters."""
	return re.sub(r'\\(x[0-9a-fA-F]{2}|u[0-9a-fA-F]{4}|[rnt\\])',
		lambda m: {'r': '\r', 'n': '\n', 't': '\t', '\\': '\\'}.get(m.group(1)) or chr(int(m.group(1)[1:], 16)),
		texte)


def nombre(texte):
	try:
		return float(texte.replace(',', '.'))
	except ValueError:
		echec("not a number: " + texte)


class PortSimule:
	"""A pseudo-terminal linked as <dir>/COM<n>. The slave stays open here too, so the program
	can close and open the port again without the master side seeing the end of the line."""

	def __init__(self, dossier, iPort, iVitesse):
		self.maitre, self.esclave = os.openpty()
		tty.setraw(self.esclave)
		attrs = termios.tcgetattr(self.esclave)
		attrs[4] = attrs[5] = iVitesse
		termios.tcsetattr(self.esclave, termios.TCSANOW, attrs)
		self.lien = os.path.abspath(os.path.join(dossier, "COM%d" % iPort))
		if os.path.islink(self.lien):
			os.unlink(self.lien)
		elif os.path.exists(self.lien):
			echec(self.lien + " exists and is not a link")
		os.symlink(os.ttyname(self.esclave), self.lien)
		self.recus = queue.Queue()
		self.regles = []
		self.verrou = threading.Lock()

	def fermer(self):
		try:
			if os.path.islink(self.lien) and os.readlink(self.lien) == os.ttyname(self.esclave):
				os.unlink(self.lien)
		except OSError:
			pass

	def envoyer(self, texte, bFinDeLigne=True):
		with self.verrou:
			donnees = texte + ("\r\n" if bFinDeLigne else "")
			os.write(self.maitre, donnees.encode("latin-1", "replace"))
		sortie(">> " + texte.replace("\r", "\\r").replace("\n", "\\n"))

	def ecouter(self, repondre):
		"""Reads the commands the code writes (text, CR, LF: SerialPort.WriteLine of text + CR)."""
		tampon = b""
		while True:
			try:
				bloc = os.read(self.maitre, 1024)
			except OSError:
				time.sleep(0.05)
				continue
			tampon += bloc
			while b"\n" in tampon:
				ligne, tampon = tampon.split(b"\n", 1)
				cmd = ligne.decode("latin-1").rstrip("\r")
				if cmd == "":
					continue
				sortie("<< " + cmd)
				reponses = None
				for motif, lignes in reversed(self.regles):
					if fnmatch.fnmatchcase(cmd, motif):
						reponses = lignes
						break
				if reponses is None:
					reponses = repondre(cmd)
				for r in reponses:
					self.envoyer(r)
				self.recus.put(cmd)

	def attendre(self, motif, dDelai):
		fin = time.time() + dDelai
		while True:
			reste = fin - time.time()
			if reste <= 0:
				echec("expect " + motif)
			try:
				cmd = self.recus.get(timeout=reste)
			except queue.Empty:
				continue
			if fnmatch.fnmatchcase(cmd, motif):
				return


class Disto:
	"""The DISTO: GSI words of 16 characters, index, unit at 5, sign at 6, 8 digits, a space."""
	port, vitesse = 6, termios.B9600

	def repondre(self, cmd):
		return [] if cmd == "cfm" else ["?"]

	@staticmethod
	def mot(strDebut, dValeur):
		return "%s%s%08d " % (strDebut, "-" if dValeur < 0 else "+", int(round(abs(dValeur))))

	def action(self, verbe, args):
		if verbe == "distance" and len(args) == 1:
			return [self.mot("31..00", nombre(args[0]) * 1000)]
		if verbe == "angle" and len(args) == 1:
			return [self.mot("22...0", nombre(args[0]) * 100)]
		if verbe == "surface" and len(args) == 1:
			return [self.mot("314..0", nombre(args[0]) * 1000)]
		if verbe == "model" and len(args) == 2:
			return ["13....+%04d%04d " % (int(args[0]), int(args[1]))]
		if verbe == "error" and len(args) == 1:
			return ["@E%03d" % int(args[0])]
		return None


class Disto3D:
	"""The 3D Disto: WI words of 23 characters, code, "...", unit at 5, sign at 6, 16 digits."""
	port, vitesse = 70, termios.B115200

	def __init__(self):
		self.bGon = False
		self.bPied = False
		self.station = [0.0, 0.0, 0.0]
		self.hz, self.v, self.d = 0.0, 90.0, 1.0
		self.laser = 0
		self.inclinaison = 0
		self.iPoint = 0

	def angle_vers_degres(self, a):
		return a * 0.9 if self.bGon else a

	def mot_angle(self, iCode, dDegres):
		dDegres %= 360.0
		if self.bGon:
			return "%02d...2+%016d" % (iCode, int(round(dDegres / 0.9 * 1e5)))
		return "%02d...3+%016d" % (iCode, int(round(dDegres * 1e5)))

	def mot_longueur(self, iCode, dMetres):
		if self.bPied:
			strUnite, dVal = "1", dMetres / 0.3048 * 1000
		else:
			strUnite, dVal = "0", dMetres * 1000
		return "%02d...%s%s%016d" % (iCode, strUnite, "-" if dVal < 0 else "+", int(round(abs(dVal))))

	def cible(self):
		hz, v = math.radians(self.hz), math.radians(self.v)
		return [self.station[0] + self.d * math.sin(v) * math.cos(hz),
			self.station[1] + self.d * math.sin(v) * math.sin(hz),
			self.station[2] + self.d * math.cos(v)]

	def mots(self, codes, bMesure):
		if bMesure:
			self.iPoint += 1
		p = self.cible()
		valeurs = {
			11: lambda c: "%02d....+%016d" % (c, self.iPoint),
			21: lambda c: self.mot_angle(c, self.hz),
			22: lambda c: self.mot_angle(c, self.v),
			31: lambda c: self.mot_longueur(c, self.d),
			32: lambda c: self.mot_longueur(c, self.d * math.sin(math.radians(self.v))),
			33: lambda c: self.mot_longueur(c, self.d * math.sin(math.radians(self.v))),
			81: lambda c: self.mot_longueur(c, p[0]),
			82: lambda c: self.mot_longueur(c, p[1]),
			83: lambda c: self.mot_longueur(c, p[2]),
			84: lambda c: self.mot_longueur(c, self.station[0]),
			85: lambda c: self.mot_longueur(c, self.station[1]),
			86: lambda c: self.mot_longueur(c, self.station[2]),
		}
		if any(c not in valeurs for c in codes):
			return None
		return "*" + " ".join(valeurs[c](c) for c in codes)

	def repondre(self, cmd):
		parts = cmd.split("/")
		try:
			if cmd in ("x", "a", "b"):
				return ["?"]
			if parts[0] == "GET" and len(parts) > 2 and parts[1] in ("M", "I"):
				codes = [int(p[2:]) for p in parts[2:] if p.startswith("WI")]
				ligne = self.mots(codes, parts[1] == "M") if len(codes) == len(parts) - 2 else None
				return [ligne] if ligne else ["@E100"]
			if parts[0] == "POSIT" and len(parts) == 4 and parts[1] == "A":
				self.hz = self.angle_vers_degres(float(parts[2]))
				self.v = self.angle_vers_degres(float(parts[3]))
				return ["?"]
			if parts[0] == "SET" and len(parts) == 3 and parts[1] in ("36", "173"):
				if parts[1] == "36":
					self.laser = int(parts[2])
				else:
					self.inclinaison = int(parts[2])
				return ["?"]
			if parts[0] == "CONF" and len(parts) == 2 and parts[1] in ("36", "173"):
				return ["%04d/%04d" % (int(parts[1]), self.laser if parts[1] == "36" else self.inclinaison)]
			if parts[0] == "PUT" and len(parts) == 2 and parts[1][:2] in ("84", "85", "86"):
				mot = parts[1].rstrip()
				dVal = (-1 if mot[6] == "-" else 1) * float(mot[7:]) * 0.001
				if mot[5] == "1":
					dVal *= 0.3048
				self.station[int(mot[:2]) - 84] = dVal
				return ["?"]
		except (ValueError, IndexError):
			pass
		sortie("unknown command: " + cmd)
		return ["@E100"]

	def action(self, verbe, args):
		if verbe == "units" and len(args) == 2 and args[0] in ("deg", "gon") and args[1] in ("m", "ft"):
			self.bGon, self.bPied = args[0] == "gon", args[1] == "ft"
			return []
		if verbe == "point" and len(args) == 3:
			x, y, z = [nombre(a) - s for a, s in zip(args, self.station)]
			self.d = math.sqrt(x * x + y * y + z * z)
			if self.d == 0:
				echec("point at the station")
			self.hz = math.degrees(math.atan2(y, x)) % 360.0
			self.v = math.degrees(math.acos(z / self.d))
			return []
		if verbe == "aim" and len(args) == 3:
			self.hz, self.v, self.d = [nombre(a) for a in args]
			return []
		if verbe == "measure" and not args:
			return [self.mots([11, 21, 31, 81, 82, 83], True)]
		if verbe == "busy" and not args:
			return ["@W100"]
		return None


def lire_actions(opts):
	for a in opts.e or []:
		yield a
	if opts.script:
		with open(opts.script, encoding="utf-8") as f:
			for ligne in f:
				yield ligne
	if opts.stdin:
		for ligne in sys.stdin:
			yield ligne


def decouper(ligne):
	ligne = ligne.strip()
	if not ligne or ligne.startswith("#"):
		return None, None, ""
	verbe, _, reste = ligne.partition(" ")
	return verbe, reste.split(), reste


def action_commune(verbe, reste):
	if verbe == "wait":
		time.sleep(nombre(reste.strip()))
	elif verbe == "echo":
		sortie(reste)
	elif verbe == "quit":
		raise SystemExit(0)
	else:
		return False
	return True


def serie(opts, appareil):
	port = PortSimule(opts.dir, opts.port or appareil.port, appareil.vitesse)
	try:
		threading.Thread(target=port.ecouter, args=(appareil.repondre,), daemon=True).start()
		sortie("READY " + port.lien)
		dDelai = 10.0
		for ligne in lire_actions(opts):
			verbe, args, reste = decouper(ligne)
			if verbe is None or action_commune(verbe, reste):
				continue
			if verbe == "send":
				port.envoyer(deseq(reste))
			elif verbe == "raw":
				port.envoyer(deseq(reste), False)
			elif verbe == "expect" and args:
				port.attendre(reste.strip(), dDelai)
			elif verbe == "timeout" and len(args) == 1:
				dDelai = nombre(args[0])
			elif verbe == "on" and "=>" in reste:
				motif, _, reps = reste.partition("=>")
				reps = [deseq(r.strip()) for r in reps.split("|")]
				port.regles.append((motif.strip(), [] if reps == ["-"] else reps))
			else:
				lignes = appareil.action(verbe, args)
				if lignes is None:
					echec("unknown action: " + ligne.strip())
				for l in lignes:
					port.envoyer(l)
		while not opts.stdin:
			time.sleep(3600)
	finally:
		port.fermer()


def dst360(opts):
	if opts.table == "plain":
		table = TABLE_PLAIN
	elif opts.table == "maj":
		table = TABLE_MAJ
	elif len(opts.table) == 14:
		table = opts.table
	else:
		echec("--table: plain, maj or 14 characters")

	def taper(texte):
		for c in texte:
			sortie("KEY %d" % ord(c))
			time.sleep(opts.delai)

	def encoder(texte):
		try:
			return "".join(table[TABLE_PLAIN.index(c)] for c in texte)
		except ValueError:
			echec("cannot be typed by the device: " + texte)

	sortie("READY")
	for ligne in lire_actions(opts):
		verbe, args, reste = decouper(ligne)
		if verbe is None or action_commune(verbe, reste):
			continue
		if verbe == "point" and len(args) == 4:
			for a in args:
				nombre(a)
			taper(MARQUE + encoder(";".join(args)) + MARQUE)
		elif verbe == "frame":
			taper(MARQUE + encoder(reste.strip()) + MARQUE)
		elif verbe == "keys":
			taper(deseq(reste.strip()))
		else:
			echec("unknown action: " + ligne.strip())


def shim(opts):
	ici = os.path.dirname(os.path.abspath(__file__))
	source = os.path.join(ici, "ptymodem.c")
	sortie_so = os.path.join(opts.out or os.path.join(ici, "..", "..", "out"), "libptymodem.so")
	sortie_so = os.path.abspath(sortie_so)
	if not os.path.exists(sortie_so) or os.path.getmtime(sortie_so) < os.path.getmtime(source):
		os.makedirs(os.path.dirname(sortie_so), exist_ok=True)
		subprocess.run(["gcc", "-shared", "-fPIC", "-O1", "-Wall", "-o", sortie_so, source, "-ldl"], check=True)
	sortie(sortie_so)


def main():
	p = argparse.ArgumentParser(description="Stand-in for the measuring devices of TalteNex (see the top of this file).")
	p.add_argument("mode", choices=["disto", "disto3d", "dst360", "shim"])
	p.add_argument("--port", type=int, help="n of COM<n> (default: the code's, 6 or 70)")
	p.add_argument("--dir", default=".", help="the program's working folder, where COM<n> is linked")
	p.add_argument("--out", help="shim: folder of libptymodem.so (default: out/ of the repository)")
	p.add_argument("--table", default="plain")
	p.add_argument("--delai", type=float, default=0.02)
	p.add_argument("-e", action="append", metavar="ACTION")
	p.add_argument("--script")
	p.add_argument("--stdin", action="store_true")
	opts = p.parse_args()
	if opts.mode == "shim":
		shim(opts)
	elif opts.mode == "dst360":
		dst360(opts)
	else:
		serie(opts, Disto() if opts.mode == "disto" else Disto3D())


if __name__ == "__main__":
	signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
	try:
		main()
	except KeyboardInterrupt:
		pass
