#!/usr/bin/env python3
"""Stand-in for the device-management platform that VenToolWin/src/WebReq.cs talks to.

The real platform keeps the user's VenCubes, queues jobs for them (read an EVA file, send EVA
lines, firmware update) and hands out the EVA files the devices uploaded. It cannot be had here,
so this server does that work from its own in-memory state (Python 3 standard library only).

Start:  python3 stubs/platform.py --port 8765 [--data stubs/platform_data.json]
        (--port 0 picks a free port). First stdout line:
        "listening on http://127.0.0.1:PORT/100/Ventoolthin" - the program's base URL.
Login:  the "user" in platform_data.json (service@example.com / Test1234). The data file is
        only the start state.

Calls: POST, JSON body, <base>/auth/<name> or <base>/config/<name>; all but auth/login need a
live sessiontoken and the devicetoken it was made with. Answers are JSON objects, except
config/geteva (raw EVA text, CRLF) and errors (non-2xx, plain text, e.g. "Password check
failed.", "No EVA '50' jobs found"). Dates go out as yyyy-MM-ddTHH:mm:ss.

Job-run rule (deterministic): a new job is pending (jobstatusid 1). Once an answer has listed
it as pending (getpendingevajobids, getpendingjobs, getjobstatus, getjobgroup) it runs at the
start of the next request of any kind. getlastevainfo first runs the VenCube's pending read
jobs of that config, geteva its own job (only finished files are handed out). A read job first
runs the VenCube's earlier pending send jobs. Finished jobs have jobstatusid 2.
So after "sendeva + readeva" the program sees the read pending once, then gets the new file.

Running a job does what the device would: read snapshots the EVA 50/55/99 text (newest file of
that config); send replaces each stored line that has the same key (trailing empty fields
dropped; key = first field, two for MA5/PA55/CA11/CA14/CA17, three for MA5*NET|VC|GW112|IO),
PC1*<level>*<sel>*<price> sets price <level> of row PA55*<sel>, MA5*XDEL******1 clears the
EVA 55 list, PA55 lines go to EVA 55, MA5*NET|VC|MPOS|NETCONF|SCANNER|AUTH to EVA 99, the rest
to EVA 50; firmware sets the VenCube's versionstring to the software's version.
"""
import argparse
import json
import os
import secrets
import threading
from datetime import datetime, timedelta
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

BASE = '/100/Ventoolthin'
PENDING, FINISHED = (1, 'pending'), (2, 'finished')
EVA99 = ('NET', 'VC', 'MPOS', 'NETCONF', 'SCANNER', 'AUTH')
SESSION_HOURS = 8
START_FORMATS = ('%Y-%m-%dT%H:%M:%S', '%d.%m.%Y %H:%M:%S', '%m/%d/%Y %I:%M:%S %p', '%m/%d/%Y %H:%M:%S',
                 '%d/%m/%Y %H:%M:%S', '%Y-%m-%d %H:%M:%S')


class Fail(Exception):
    def __init__(self, status, text):
        super().__init__(text)
        self.status, self.text = status, text


def now():
    return datetime.now().replace(microsecond=0)


def iso(dt):
    return dt.strftime('%Y-%m-%dT%H:%M:%S')


def parse_start(text):
    for fmt in START_FORMATS:
        try:
            return datetime.strptime(text.strip(), fmt)
        except (ValueError, AttributeError):
            pass
    return None


def as_int(value, what):
    try:
        return int(str(value).strip())
    except ValueError:
        raise Fail(400, "Invalid %s '%s'." % (what, value))


def record_key(fields):
    if fields[0] == 'MA5' and len(fields) > 2 and fields[1] in ('NET', 'VC', 'GW112', 'IO'):
        return fields[:3]
    if fields[0] in ('MA5', 'PA55', 'CA11', 'CA14', 'CA17'):
        return fields[:2]
    return fields[:1]


class Platform:
    def __init__(self, data):
        self.user = data['user']
        self.sessions = {}
        self.vencubes, self.eva, self.jobs, self.groups = {}, {}, {}, {}
        self.software = {s['vencubesoftwareid']: s for s in data['software']}
        self.next_job, self.next_file, self.runs = 1001, 501, 0
        reads = []
        for vc in data['vencubes']:
            vc = dict(vc)
            self.eva[vc['vencubeid']] = {cfg: list(lines) for cfg, lines in vc.pop('eva').items()}
            reads += [(ts, vc['vencubeid'], cfg) for cfg, ts in vc.pop('reads').items()]
            self.vencubes[vc['vencubeid']] = vc
        for ts, vcid, cfg in sorted(reads):  # the start state's files, oldest first
            start = datetime.fromisoformat(ts)
            self.run(self.new_job(vcid, 'read', cfg, start), at=start)
        for g in data['jobgroups']:
            group = dict(g, jobids=[])
            sw = self.software[g['vencubesoftwareid']]
            for vcid in group.pop('vencubeids'):
                start = datetime.fromisoformat(g['tstamp'])
                job = self.new_job(vcid, 'firmware', sw['identifier'], start)
                job['software'] = sw
                group['jobids'].append(job['jobid'])
                self.run(job, at=start)
            self.groups[g['jobgroupid']] = group

    # --- jobs ---
    def new_job(self, vcid, kind, config, start=None):
        job = {'jobid': self.next_job, 'vencubeid': vcid, 'kind': kind, 'config': config,
               'status': PENDING, 'starttstamp': start or now(), 'seen': False}
        self.next_job += 1
        self.jobs[job['jobid']] = job
        return job

    def run(self, job, at=None):
        if job['status'] != PENDING:
            return
        vcid = job['vencubeid']
        if job['kind'] == 'read':
            for j in list(self.jobs.values()):
                if j['vencubeid'] == vcid and j['kind'] == 'send' and j['jobid'] < job['jobid']:
                    self.run(j)
            lines = self.eva[vcid].setdefault(job['config'], [])
            job['text'] = ''.join(line + '\r\n' for line in lines)
        elif job['kind'] == 'send':
            self.apply(vcid, job['lines'])
        else:
            self.vencubes[vcid]['versionstring'] = job['software']['version']
        self.runs += 1
        job.update(status=FINISHED, run=self.runs, executionstart=at or now())

    def apply(self, vcid, lines):
        eva = self.eva[vcid]
        for line in lines:
            fields = line.strip().rstrip('*').split('*')
            if fields[:2] == ['MA5', 'XDEL']:
                eva['55'] = [l for l in eva.get('55', []) if not l.startswith('PA55*')]
                continue
            if fields[0] == 'PC1' and len(fields) >= 4 and fields[1].isdigit():
                level = int(fields[1])
                row = self.find(eva.setdefault('55', []), ['PA55', fields[2]])
                values = row[1].split('*') if row else ['PA55', fields[2]] + ['0'] * 7
                if 1 <= level <= 6:
                    values[2 + level] = fields[3]
                fields = values
            if fields[0] == 'PA55':  # EVA 55 rows keep 9 numeric fields
                fields = [f or '0' for f in fields] + ['0'] * (9 - len(fields))
            config = '55' if fields[0] == 'PA55' else \
                '99' if fields[0] == 'MA5' and len(fields) > 1 and fields[1] in EVA99 else '50'
            text, stored = '*'.join(fields), eva.setdefault(config, [])
            row = self.find(stored, record_key(fields))
            if row:
                stored[row[0]] = text
            else:  # new records go before the trailer (SE/DXE), if there is one
                tail = next((i for i, l in enumerate(stored) if l.startswith(('SE*', 'DXE*'))), len(stored))
                stored.insert(tail, text)

    @staticmethod
    def find(lines, key):
        for i, line in enumerate(lines):
            if record_key(line.split('*')) == key:
                return i, line
        return None

    def run_seen(self):
        for job in list(self.jobs.values()):
            if job['seen']:
                self.run(job)

    def report(self, job):  # a job reported as pending runs on the next request
        if job['status'] == PENDING:
            job['seen'] = True
        return job

    @staticmethod
    def status(job):
        return {'jobstatusid': job['status'][0], 'jobstatusname': job['status'][1]}

    def job(self, r):
        job = self.jobs.get(as_int(r.get('jobid'), 'jobid'))
        if job is None:
            raise Fail(404, "Job '%s' not found." % r.get('jobid'))
        return job

    def vencube(self, r):
        vcid = as_int(r.get('vencubeid'), 'vencubeid')
        if vcid not in self.vencubes:
            raise Fail(404, "VenCube '%s' not found." % vcid)
        return vcid

    @staticmethod
    def config(r):
        cfg = str(r.get('config'))
        if cfg not in ('50', '55', '99'):
            raise Fail(400, "Unknown config '%s'." % cfg)
        return cfg

    # --- auth ---
    def check_session(self, r):
        s = self.sessions.get(r.get('sessiontoken'))
        if s is None:
            raise Fail(401, 'Invalid session token.')
        if s['validuntil'] <= now():
            del self.sessions[r['sessiontoken']]
            raise Fail(401, 'Session expired.')
        if r.get('devicetoken') != s['devicetoken']:
            raise Fail(401, 'Device token does not match the session.')
        return s

    def login(self, r):
        if str(r.get('email', '')).lower() != self.user['email'].lower() or r.get('password') != self.user['password']:
            raise Fail(401, 'Password check failed.')
        token, until = secrets.token_hex(16), now() + timedelta(hours=SESSION_HOURS)
        self.sessions[token] = {'devicetoken': r.get('devicetoken'), 'validuntil': until}
        return {'sessiontoken': token, 'validuntil': iso(until)}

    def identity(self, r):
        u = self.user
        return {'userid': u['userid'], 'email': u['email'], 'firstname': u['firstname'], 'lastname': u['lastname']}

    def validate(self, r):
        return {'validuntil': iso(self.sessions[r['sessiontoken']]['validuntil'])}

    def logout(self, r):
        del self.sessions[r['sessiontoken']]
        return {'success': True}

    # --- config ---
    def listvencubes(self, r):
        serial = str(r.get('vencubeserialnumber') or '')
        return {'vencubes': [dict(vc) for vc in self.vencubes.values()
                             if not serial or vc['vencubeserialnumber'] == serial]}

    def getlastevainfo(self, r):
        vcid, cfg = self.vencube(r), self.config(r)
        reads = [j for j in self.jobs.values() if j['vencubeid'] == vcid and j['kind'] == 'read' and j['config'] == cfg]
        for job in reads:
            self.run(job)
        if not reads:
            raise Fail(404, "No EVA '%s' jobs found" % r.get('config'))
        return {'jobs': [{'jobid': j['jobid'], 'executionstart': iso(j['executionstart'])}
                         for j in sorted(reads, key=lambda j: j['run'])]}

    def geteva(self, r):
        job = self.job(r)
        if job['kind'] != 'read':
            raise Fail(400, "Job '%s' is not an EVA read job." % job['jobid'])
        self.run(job)
        return job['text']

    def pending(self, vcid, test):
        jobs = [self.report(j) for j in list(self.jobs.values())
                if j['vencubeid'] == vcid and j['status'] == PENDING and test(j)]
        return {'jobs': [{'jobid': j['jobid'], 'starttstamp': iso(j['starttstamp'])} for j in jobs]}

    def getpendingevajobids(self, r):
        vcid, cfg = self.vencube(r), self.config(r)
        return self.pending(vcid, lambda j: j['kind'] == 'read' and j['config'] == cfg)

    def getpendingjobs(self, r):
        return self.pending(self.vencube(r), lambda j: True)

    def readeva(self, r):
        return {'jobid': self.new_job(self.vencube(r), 'read', self.config(r))['jobid']}

    def sendeva(self, r):
        job = self.new_job(self.vencube(r), 'send', None)
        job['lines'] = [l for l in str(r.get('evacontent', '')).splitlines() if l.strip()]
        job['fileid'], self.next_file = self.next_file, self.next_file + 1
        return {'jobid': job['jobid'], 'fileid': job['fileid']}

    def getjobstatus(self, r):
        job = self.report(self.job(r))
        return dict(self.status(job), starttstamp=iso(job['starttstamp']))

    def listsoftware(self, r):
        keys = ('vencubesoftwareid', 'identifier', 'filedate', 'comment', 'vencubetypename')
        return {'vencubesoftware': [{k: s[k] for k in keys} for s in self.software.values()]}

    def listjobgroups(self, r):
        swid = str(r.get('vencubesoftwareid') or '')
        return {'jobgroups': [{'jobgroupid': g['jobgroupid'], 'comment': g['comment'], 'tstamp': g['tstamp']}
                              for g in self.groups.values() if not swid or str(g['vencubesoftwareid']) == swid]}

    def getjobgroup(self, r):
        group = self.groups.get(as_int(r.get('jobgroupid'), 'jobgroupid'))
        if group is None:
            raise Fail(404, "Job group '%s' not found." % r.get('jobgroupid'))
        jobs = [self.report(self.jobs[i]) for i in group['jobids']]
        return {'jobs': [dict(self.status(j), jobid=j['jobid'], vencubeid=j['vencubeid'],
                              starttstamp=iso(j['starttstamp']), config=j['config']) for j in jobs]}

    def updatesoftware(self, r):
        sw = self.software.get(as_int(r.get('vencubesoftwareid'), 'vencubesoftwareid'))
        if sw is None:
            raise Fail(404, "Software '%s' not found." % r.get('vencubesoftwareid'))
        vcids = [self.vencube({'vencubeid': v}) for v in r.get('vencubeids') or []]
        if r.get('createjobgroup'):
            gid = max(self.groups, default=0) + 1
            group = self.groups[gid] = {'jobgroupid': gid, 'comment': r.get('comment') or '', 'tstamp': iso(now()),
                                        'vencubesoftwareid': sw['vencubesoftwareid'], 'jobids': []}
        elif r.get('jobgroupid') is not None:
            group = self.groups.get(as_int(r['jobgroupid'], 'jobgroupid'))
            if group is None:
                raise Fail(404, "Job group '%s' not found." % r['jobgroupid'])
        else:
            group = None
        start = parse_start(r.get('starttstamp')) if r.get('starttstamp') else None
        jobs = {}
        for vcid in vcids:
            job = self.new_job(vcid, 'firmware', sw['identifier'], start)
            job['software'] = sw
            if group:
                group['jobids'].append(job['jobid'])
            jobs[self.vencubes[vcid]['vencubeserialnumber']] = job['jobid']
        return {'jobgroupid': group['jobgroupid'] if group else None, 'jobs': jobs}


ROUTES = {'auth/login': Platform.login, 'auth/identity': Platform.identity, 'auth/validate': Platform.validate,
          'auth/logout': Platform.logout}
ROUTES.update(('config/' + n, getattr(Platform, n)) for n in (
    'listvencubes', 'getlastevainfo', 'geteva', 'getpendingevajobids', 'sendeva', 'readeva', 'getpendingjobs',
    'getjobstatus', 'listsoftware', 'listjobgroups', 'getjobgroup', 'updatesoftware'))
STATE, LOCK = None, threading.Lock()


class Handler(BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'  # answers "Expect: 100-continue" that HttpWebRequest sends

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get('Content-Length') or 0))
        name = self.path.split('?')[0][len(BASE) + 1:] if self.path.startswith(BASE + '/') else None
        try:
            if name not in ROUTES:
                raise Fail(404, 'Unknown endpoint %s' % self.path)
            try:  # strict=False also takes raw CR/LF inside a string
                req = json.loads(body.decode('utf-8-sig') or '{}', strict=False)
            except ValueError as e:
                raise Fail(400, 'Invalid JSON: %s' % e)
            with LOCK:
                STATE.run_seen()
                if name != 'auth/login':
                    STATE.check_session(req)
                status, result = 200, ROUTES[name](STATE, req)
        except Fail as f:
            status, result = f.status, f.text
        except Exception as e:  # a bug here should still answer, not drop the connection
            status, result = 500, 'Internal error: %r' % e
        self.reply(status, result)

    def do_GET(self):
        self.reply(405, 'Only POST is supported.')

    def reply(self, status, result):
        if isinstance(result, str):
            data, ctype = result.encode('utf-8'), 'text/plain; charset=utf-8'
        else:
            data, ctype = json.dumps(result, ensure_ascii=False).encode('utf-8'), 'application/json; charset=utf-8'
        self.send_response(status)
        self.send_header('Content-Type', ctype)
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)


def main():
    global STATE
    ap = argparse.ArgumentParser(description='Stand-in for the VenToolWin device-management platform.')
    ap.add_argument('--port', type=int, default=8765, help='TCP port on 127.0.0.1 (0 = pick a free one)')
    ap.add_argument('--data', default=os.path.join(os.path.dirname(os.path.abspath(__file__)), 'platform_data.json'),
                    help='start state (JSON)')
    args = ap.parse_args()
    with open(args.data, encoding='utf-8') as f:
        STATE = Platform(json.load(f))
    server = ThreadingHTTPServer(('127.0.0.1', args.port), Handler)
    print('listening on http://127.0.0.1:%d%s' % (server.server_address[1], BASE), flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == '__main__':
    main()
