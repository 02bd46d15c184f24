// Stand-in for the shop's panel server that BrariTia talks to: the sign-in API (answered from
// users.json) and the socket.io endpoint, on 127.0.0.1.
// Usage: node server.js [port] [users-file]   (default 3100, ./users.json)
'use strict';
const http = require('http');
const fs = require('fs');
const path = require('path');
const crypto = require('crypto');
const { Server } = require('socket.io');

const port = Number(process.argv[2] || process.env.PORT || 3100);
const usersFile = process.argv[3] || path.join(__dirname, 'users.json');
const tokens = new Map(); // access token -> user

function readBody(req) {
  return new Promise((resolve) => {
    let data = '';
    req.on('data', (chunk) => { data += chunk; });
    req.on('end', () => resolve(data));
  });
}

function send(res, status, body, type = 'application/json') {
  res.writeHead(status, { 'Content-Type': type });
  res.end(typeof body === 'string' ? body : JSON.stringify(body));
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

const server = http.createServer(async (req, res) => {
  try {
    if (req.method === 'POST' && req.url === '/api/printer/login') return await login(req, res);
    if (req.method === 'GET' && req.url === '/') return send(res, 200, '<html><body>BrariTia backend stand-in</body></html>', 'text/html');
    send(res, 404, { status: false, message: 'Not found' });
  } catch (e) {
    send(res, 500, { status: false, message: String(e) });
  }
});

// socket.io: a client must bring a token the login handed out.
const io = new Server(server);
io.use((socket, next) => {
  const token = socket.handshake.auth?.token || socket.handshake.query?.token;
  return tokens.has(token) ? next() : next(new Error('unauthorized'));
});

server.listen(port, '127.0.0.1', () => console.log(`backend stand-in listening on http://127.0.0.1:${port}/`));
