# Registry stand-in, imported by stubs/cmd.exe: carries out REG QUERY, DELETE, ADD, LOAD and
# UNLOAD for the command shell stand-in, in place of the host operating system's registry.
# A hive is a UTF-8 text file, one key per line: the key's path below the hive root
# (backslash-separated, matched case-insensitively), then TAB-separated values `name=data`
# (`=data` is the default value); parent keys need no line of their own. REG LOAD records which
# hive file a root such as HKLM\WR8_Software stands for in `stub-registry.txt` in the current
# directory (lines `HKLM\NAME<TAB><absolute path>`); REG UNLOAD drops the line.
import fcntl
import os
import re
import sys

MAP_FILE = 'stub-registry.txt'
ROOTS = ('HKLM', 'HKEY_LOCAL_MACHINE')


def fail(message):
    sys.stderr.write('ERROR: ' + message + '\n')
    return 1


def split_root(key):
    """'HKEY_LOCAL_MACHINE\\NAME\\a\\b' -> ('HKLM\\NAME', 'a\\b'), or None for another root."""
    parts = key.strip('\\').split('\\')
    if len(parts) < 2 or parts[0].upper() not in ROOTS:
        return None
    return 'HKLM\\' + parts[1], '\\'.join(parts[2:])


def read_map():
    if not os.path.exists(MAP_FILE):
        return []
    with open(MAP_FILE, encoding='utf-8') as f:
        fcntl.flock(f, fcntl.LOCK_SH)
        return [line.rstrip('\n').split('\t', 1) for line in f if '\t' in line]


def edit_map(change):
    """Rewrites the map under a lock (the program may start several REG LOADs at once);
    change(rows) returns the new rows, or None to leave the file as it is."""
    with open(MAP_FILE, 'a+', encoding='utf-8') as f:
        fcntl.flock(f, fcntl.LOCK_EX)
        f.seek(0)
        rows = change([line.rstrip('\n').split('\t', 1) for line in f if '\t' in line])
        if rows is not None:
            f.truncate(0)
            f.writelines(root + '\t' + path + '\n' for root, path in rows)
    return 0 if rows is not None else 1


def hive_of(root):
    return next((path for name, path in read_map() if name.lower() == root.lower()), None)


class Hive:
    """A hive file held open and locked while it is read (shared) or edited (exclusive):
    the program starts several shells at once that edit the same hive."""

    def __init__(self, path, write):
        self.file = open(path, 'r+' if write else 'r', encoding='utf-8')
        fcntl.flock(self.file, fcntl.LOCK_EX if write else fcntl.LOCK_SH)
        self.lines = []
        for line in self.file.read().split('\n'):
            if line.strip():
                fields = line.split('\t')
                self.lines.append([fields[0], [v.split('=', 1) for v in fields[1:] if '=' in v]])

    def save(self):
        self.file.seek(0)
        self.file.write(''.join('\t'.join([k] + [n + '=' + d for n, d in vals]) + '\n'
                                for k, vals in self.lines))
        self.file.truncate()

    def close(self):
        self.file.close()

    def keys(self):
        """Every key, written or implied by a deeper one, parents first, in name order."""
        found = {}
        for k, _ in self.lines:
            parts = k.split('\\') if k else []
            for i in range(1, len(parts) + 1):
                found.setdefault('\\'.join(parts[:i]).lower(), '\\'.join(parts[:i]))
        return [found[k] for k in sorted(found, key=lambda k: k.split('\\'))]

    def exists(self, key):
        low = key.lower()
        return key == '' or any(k.lower() == low or k.lower().startswith(low + '\\') for k, _ in self.lines)

    def line(self, key, create=False):
        line = next((l for l in self.lines if l[0].lower() == key.lower()), None)
        if line is None and create:
            line = [key, []]
            self.lines.append(line)
        return line


def wildcard(pattern, exact, case):
    """REG's /F data: * and ? are wildcards; it matches anywhere in the name unless /E."""
    text = re.escape(pattern).replace('\\*', '.*').replace('\\?', '.')
    return re.compile('^' + text + '$' if exact else text, 0 if case else re.IGNORECASE)


def options(args, with_value):
    """Split REG's switches: {'/X': value or True}; a switch in with_value takes the next token."""
    opts, rest, i = {}, [], 0
    while i < len(args):
        a = args[i].upper()
        if a in with_value and i + 1 < len(args):
            opts[a] = args[i + 1]
            i += 1
        elif a.startswith('/'):
            opts[a] = True
        else:
            rest.append(args[i])
        i += 1
    return opts, rest


NOT_FOUND = 'The system was unable to find the specified registry key or value.'


def query(hive, sub, opts, root):
    below = [k for k in hive.keys() if sub == '' or k.lower().startswith(sub.lower() + '\\')]
    if '/S' not in opts:
        below = [k for k in below if k.count('\\') == (sub.count('\\') + 1 if sub else 0)]
    if '/F' in opts:
        # Only key names are searched (/K): no command the code builds searches values or data.
        match = wildcard(opts['/F'], '/E' in opts, '/C' in opts)
        below = [k for k in below if match.search(k.split('\\')[-1])]
    else:
        line = hive.line(sub)
        print(root + ('\\' + sub if sub else ''))
        for name, data in (line[1] if line else []):
            print('    ' + (name or '(Default)') + '    REG_SZ    ' + data)
        print()
    for k in below:
        print(root + '\\' + k)
    return 0


def delete(hive, sub, opts, root):
    # /F (delete without asking) is on every REG DELETE the code builds; there is no prompt here.
    if sub == '':
        return fail(NOT_FOUND)
    if '/V' in opts or '/VE' in opts or '/VA' in opts:
        name = '' if '/VE' in opts else str(opts.get('/V')).lower()
        values = (hive.line(sub) or [sub, []])[1]
        keep = [] if '/VA' in opts else [v for v in values if v[0].lower() != name]
        if '/VA' not in opts and len(keep) == len(values):
            return fail(NOT_FOUND)
        values[:] = keep
    else:
        low = sub.lower()
        hive.lines = [l for l in hive.lines if l[0].lower() != low and not l[0].lower().startswith(low + '\\')]
        # The parent stays, even when only the deleted key implied it.
        parent = sub.rpartition('\\')[0]
        if not hive.exists(parent):
            hive.lines.append([parent, []])
    hive.save()
    return 0


def add(hive, sub, opts, root):
    # /F (overwrite without asking) is on every REG ADD the code builds; there is no prompt here.
    # The type (/T) is not kept: the hive format holds name=data only.
    line = hive.line(sub, create=True)
    if '/V' in opts or '/VE' in opts:
        name = '' if '/VE' in opts else opts['/V']
        line[1] = [v for v in line[1] if v[0].lower() != name.lower()] + [[name, opts.get('/D', '')]]
    hive.save()
    return 0


# operation: (function, switches that take a value, opens the hive for writing)
EDITS = {'QUERY': (query, ('/F', '/V'), False), 'DELETE': (delete, ('/V',), True),
         'ADD': (add, ('/V', '/T', '/D', '/S'), True)}


def edit(op, args):
    """QUERY, DELETE and ADD on a key under a loaded root (the only keys there are here)."""
    function, with_value, write = EDITS[op]
    opts, rest = options(args[1:], with_value)
    split = split_root(args[0]) if args else None
    path = split and hive_of(split[0])
    if rest or not split:
        return fail('Invalid syntax.')
    if not path or not os.path.exists(path):
        return fail(NOT_FOUND)
    hive = Hive(path, write)
    try:
        if op != 'ADD' and not hive.exists(split[1]):
            return fail(NOT_FOUND)
        return function(hive, split[1], opts, 'HKEY_LOCAL_MACHINE\\' + split[0].split('\\')[1])
    finally:
        hive.close()


def load(args, host_path):
    split = split_root(args[0]) if len(args) == 2 else None
    if not split or split[1]:
        return fail('Invalid syntax.')
    path = os.path.abspath(host_path(args[1]))
    if not os.path.isfile(path):
        return fail('The system cannot find the file specified.')
    loaded = lambda rows: any(r[0].lower() == split[0].lower() for r in rows)
    if edit_map(lambda rows: None if loaded(rows) else rows + [[split[0], path]]):
        return fail('The process cannot access the file because it is being used by another process.')
    return 0


def unload(args):
    split = split_root(args[0]) if len(args) == 1 else None
    if not split or split[1]:
        return fail('Invalid syntax.')
    keep = lambda rows: [r for r in rows if r[0].lower() != split[0].lower()]
    if edit_map(lambda rows: keep(rows) if len(keep(rows)) < len(rows) else None):
        return fail('The parameter is incorrect.')
    return 0


def reg(args, host_path):
    """REG <operation> <key> [switches]; returns the exit code."""
    op = args[0].upper() if args else ''
    if op in EDITS:
        return edit(op, args[1:])
    if op == 'LOAD':
        return load(args[1:], host_path)
    if op == 'UNLOAD':
        return unload(args[1:])
    return fail('Invalid syntax.')
