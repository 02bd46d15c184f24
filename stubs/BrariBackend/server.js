// Stand-in for the shop's panel server that BrariTia talks to: the sign-in API (answered from
// users.json) and the socket.io endpoint, on 127.0.0.1.
// Usage: node server.js [port] [users-file]   (default 3100, ./users.json)
// socket.io: answers the events the printer program sends (init_printer, is_need_alert_printer,
// save_order, save_time_printer, pos_terminal_transaction, save_pos_terminals). What the shop's
// panel pushes is given over HTTP on 127.0.0.1:
//   POST /api/test/emit/<event>   body: the event's data, sent to every printer client that has
//                                 passed init_printer (print_order, cancel_order_secretary, ...)
//   POST /api/test/orders         body: an order (the panel's shape, with id); it waits for print
//                                 and goes out as order_not_printer on the next auto-print check
//   GET  /api/test/orders         the orders and whether a printer reported them printed
//   GET  /api/test/pos_transactions  the card payments printers reported (pos_terminal_transaction)
// GET /releases/notes.json is the release feed's notes (releases/notes.json): what each version brings;
// GET / is the release page, naming the newest of them. GET /images/<name>.png is a shop's logo
// (users.json's shop.logo names the file; init_printer hands its URL).
// Sessions (tokens) are kept in <tmp>/brari-backend-<port>-sessions.json, so a restart keeps them.
'use strict';
const http = require('http');
const fs = require('fs');
const path = require('path');
const crypto = require('crypto');
const zlib = require('zlib');
const { Server } = require('socket.io');

const port = Number(process.argv[2] || process.env.PORT || 3100);
const usersFile = process.argv[3] || path.join(__dirname, 'users.json');
const os = require('os');
const sessionsFile = path.join(os.tmpdir(), `brari-backend-${port}-sessions.json`);
const tokens = new Map(fs.existsSync(sessionsFile) ? Object.entries(JSON.parse(fs.readFileSync(sessionsFile, 'utf8'))) : []); // access token -> user
const orders = new Map(); // order id -> { order, printed }
const posTransactions = [];
let nextId = 1000;

function readBody(req) {
  return new Promise((resolve) => {
    let data = '';
    req.on('data', (chunk) => { data += chunk; });
    req.on('end', () => resolve(data));
  });
}

function send(res, status, body, type = 'application/json') {
  res.writeHead(status, { 'Content-Type': type });
  res.end(typeof body === 'string' || Buffer.isBuffer(body) ? body : JSON.stringify(body));
}

// POST /api/printer/login {phone_number, password} -> ResLogin
async function login(req, res) {
  let request;
  try { request = JSON.parse(await readBody(req)); } catch { return send(res, 400, { status: false, message: 'Invalid request' }); }
  const users = JSON.parse(fs.readFileSync(usersFile, 'utf8'));
  const user = users.find((u) => u.phone_number === request.phone_number);
  if (!user || user.password !== request.password) {
    return send(res, 200, { status: false, message: 'The phone number or password is wrong.' });
  }
  const token = crypto.randomBytes(24).toString('hex');
  tokens.set(token, user);
  fs.writeFileSync(sessionsFile, JSON.stringify(Object.fromEntries(tokens)));
  send(res, 200, {
    status: true,
    message: 'ok',
    data: {
      access_token: token,
      branches: user.branches,
      branch_id: user.branch_id,
      domain: `127.0.0.1:${port}`,
      user_info: { ...user.user_info, phone_number: user.phone_number },
    },
  });
}

// GET /download/<name>.zip: the folder download/<name> (the offline secretary panel "dist", the
// voices) as a zip archive, built here with its entries stored (not compressed).
function zipFolder(dir) {
  const files = [];
  (function walk(sub) {
    for (const e of fs.readdirSync(path.join(dir, sub), { withFileTypes: true })) {
      const rel = sub ? `${sub}/${e.name}` : e.name;
      if (e.isDirectory()) walk(rel); else files.push(rel);
    }
  })('');
  const parts = [], central = [];
  let offset = 0;
  for (const rel of files) {
    const data = fs.readFileSync(path.join(dir, rel)), name = Buffer.from(rel), crc = zlib.crc32(data);
    const local = Buffer.alloc(30), cen = Buffer.alloc(46);
    local.writeUInt32LE(0x04034b50, 0); local.writeUInt16LE(20, 4); local.writeUInt16LE(0x21, 12); // 1980-01-01
    local.writeUInt32LE(crc, 14); local.writeUInt32LE(data.length, 18); local.writeUInt32LE(data.length, 22); local.writeUInt16LE(name.length, 26);
    cen.writeUInt32LE(0x02014b50, 0); cen.writeUInt16LE(20, 4); cen.writeUInt16LE(20, 6); cen.writeUInt16LE(0x21, 14);
    cen.writeUInt32LE(crc, 16); cen.writeUInt32LE(data.length, 20); cen.writeUInt32LE(data.length, 24); cen.writeUInt16LE(name.length, 28); cen.writeUInt32LE(offset, 42);
    parts.push(local, name, data); central.push(cen, name);
    offset += 30 + name.length + data.length;
  }
  const cd = Buffer.concat(central), end = Buffer.alloc(22);
  end.writeUInt32LE(0x06054b50, 0); end.writeUInt16LE(files.length, 8); end.writeUInt16LE(files.length, 10);
  end.writeUInt32LE(cd.length, 12); end.writeUInt32LE(offset, 16);
  return Buffer.concat([...parts, cd, end]);
}

const server = http.createServer(async (req, res) => {
  try {
    if (req.method === 'POST' && req.url === '/api/printer/login') return await login(req, res);
    if (req.url.startsWith('/api/test/')) return await testApi(req, res);
    const zip = req.method === 'GET' && /^\/download\/([a-z_]+)\.zip$/.exec(req.url);
    if (zip && fs.existsSync(path.join(__dirname, 'download', zip[1]))) return send(res, 200, zipFolder(path.join(__dirname, 'download', zip[1])), 'application/zip');
    const image = req.method === 'GET' && /^\/images\/([\w-]+\.png)$/.exec(req.url);
    if (image && fs.existsSync(path.join(__dirname, 'images', image[1]))) return send(res, 200, fs.readFileSync(path.join(__dirname, 'images', image[1])), 'image/png');
    if (req.method === 'GET' && req.url === '/releases/notes.json') return send(res, 200, fs.readFileSync(path.join(__dirname, 'releases', 'notes.json')));
    // The release page names the newest version of the notes (the update check reads its app-version input).
    if (req.method === 'GET' && req.url === '/') return send(res, 200, `<html><body>BrariTia backend stand-in<input type="hidden" id="app-version" value="${JSON.parse(fs.readFileSync(path.join(__dirname, 'releases', 'notes.json'))).pop().version}" /></body></html>`, 'text/html');
    send(res, 404, { status: false, message: 'Not found' });
  } catch (e) {
    send(res, 500, { status: false, message: String(e) });
  }
});

// What the panel pushes to the printer clients, and the orders waiting for print.
async function testApi(req, res) {
  const body = req.method === 'POST' ? JSON.parse((await readBody(req)) || 'null') : null;
  const emit = req.url.match(/^\/api\/test\/emit\/([a-z_]+)$/);
  if (req.method === 'POST' && emit) {
    const clients = [...io.of('/').sockets.values()].filter((s) => s.data.user);
    if (emit[1] === 'print_order' && body && body.id && !orders.has(body.id)) orders.set(body.id, { order: body, printed: false });
    clients.forEach((s) => s.emit(emit[1], body));
    return send(res, 200, { status: true, clients: clients.length });
  }
  if (req.url === '/api/test/orders' && req.method === 'POST') {
    orders.set(body.id, { order: body, printed: false });
    return send(res, 200, { status: true, id: body.id });
  }
  if (req.url === '/api/test/orders') return send(res, 200, [...orders.values()]);
  if (req.url === '/api/test/pos_transactions') return send(res, 200, posTransactions);
  send(res, 404, { status: false, message: 'Not found' });
}

// socket.io: the program sends its data as JSON text; a client is a shop's printer once its
// init_printer brings a token the login handed out.
const io = new Server(server);
const parse = (data) => (typeof data === 'string' ? JSON.parse(data) : data);
io.on('connection', (socket) => {
  const on = (event, handler) => socket.on(event, (data) => {
    try { handler(parse(data)); } catch (e) { console.error(event, e); }
  });
  const requireUser = (reply) => {
    if (socket.data.user) return true;
    socket.emit(reply, { status: false, message: 'Not signed in.' });
    return false;
  };

  on('init_printer', (req) => {
    const user = tokens.get(req.token);
    if (!user) return socket.emit('res_init_printer', { status: false, message: 'The session has ended; sign in again.' });
    socket.data.user = user;
    const shop = user.shop || {};
    socket.emit('res_init_printer', {
      status: true,
      message: 'ok',
      token: req.token,
      user_info: { ...user.user_info, phone_number: user.phone_number },
      shop_info: {
        shop_id: user.branch_id,
        shop_name: (user.branches.find((b) => b.id === user.branch_id) || {}).name,
        domain: `127.0.0.1:${port}`,
        lang: shop.lang || req.lang,
        monetary_unit: shop.monetary_unit,
        logo: shop.logo ? `http://127.0.0.1:${port}/images/${shop.logo}` : null,
        use_decimal: shop.use_decimal || 0,
        printer_setting: shop.printer_setting,
        food_makers: [],
      },
      printers: user.printers || [],
      pos_terminals: user.pos_terminals || [],
      panel_version: { offline_version: 0, offline_info: '', printer_version: null },
    });
  });

  // The periodic check: late orders (not printed after the shop's print time) and, with auto
  // print on, each order not printed yet.
  on('is_need_alert_printer', (req) => {
    if (!requireUser('res_is_need_alert_printer')) return;
    const waiting = [...orders.values()].filter((o) => !o.printed);
    const minutes = ((socket.data.user.shop || {}).printer_setting || {}).print_time || 0;
    const late = waiting.filter((o) => Date.now() - Date.parse(o.order.created_at + 'Z') > minutes * 60000);
    socket.emit('res_is_need_alert_printer', {
      status: true,
      order_is_late: req.active_alert ? late.map((o) => ({ order_id: o.order.id, order_code: o.order.code || o.order.order_code, created_at: o.order.created_at, order_printed: '0' })) : [],
    });
    if (req.active_auto_print) waiting.forEach((o) => socket.emit('order_not_printer', o.order));
  });

  on('save_time_printer', (req) => {
    if (!requireUser('res_save_time_printer')) return;
    const o = orders.get(req.order_id);
    if (o) o.printed = true;
    socket.emit('res_save_time_printer', { status: !!o, message: o ? 'ok' : 'No such order.', order_id: req.order_id });
  });

  // An order taken while the panel was out of reach: it gets an id and a code.
  on('save_order', (req) => {
    if (!requireUser('res_save_offline_order')) return;
    const id = nextId++;
    orders.set(id, { order: { ...req, id, code: id }, printed: true });
    socket.emit('res_save_offline_order', { status: true, message: 'ok', offline_order_id: req.offline_order_id, orderId: id, orderCode: id });
  });

  on('pos_terminal_transaction', (req) => {
    if (!requireUser('res_pos_terminal_transaction')) return;
    posTransactions.push(req);
    socket.emit('res_pos_terminal_transaction', { status: true, transaction_id: nextId++ });
  });

  on('save_pos_terminals', (req) => {
    if (!requireUser('res_save_pos_terminals')) return;
    socket.data.user.pos_terminals_backup = req;
    socket.emit('res_save_pos_terminals', { status: true, message: 'ok' });
  });
});

server.listen(port, '127.0.0.1', () => console.log(`backend stand-in listening on http://127.0.0.1:${port}/`));
