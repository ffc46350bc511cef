// Stand-in for the Konektor server (config.SelectedServer), the socket.io server that commands KonektorClient.
// It also stands in for the licence server behind the client's login, so it always refuses the login.
//   - prints every event that a client sends, one line each: "<event> <JSON arguments>"
//   - POST /emit/<event> with a JSON body sends that event, with the body as its argument, to every client
//   - PUT /files/<name> keeps the body; GET /files/<name> gives it back
// Listens on 127.0.0.1, at PORT or 3000 (the port of KonektorClient's default server).
const http = require('http');
const { Server } = require('socket.io');

const files = new Map();

const server = http.createServer((request, response) => {
  const chunks = [];
  request.on('data', (chunk) => chunks.push(chunk));
  request.on('end', () => {
    const body = Buffer.concat(chunks);
    const [, kind, ...rest] = request.url.split('?')[0].split('/');
    const name = decodeURIComponent(rest.join('/'));
    if (kind === 'emit' && request.method === 'POST') {
      let argument;
      try {
        argument = body.length ? JSON.parse(body.toString('utf8')) : undefined;
      } catch (error) {
        response.writeHead(400).end(error.message);
        return;
      }
      io.emit(name, argument);
      response.writeHead(200, { 'Content-Type': 'application/json' }).end(JSON.stringify({ clients: io.engine.clientsCount }));
    } else if (kind === 'files' && request.method === 'PUT') {
      files.set(name, body);
      console.log(`PUT /files/${name} ${body.length}`);
      response.writeHead(200).end();
    } else if (kind === 'files' && request.method === 'GET' && files.has(name)) {
      response.writeHead(200, { 'Content-Type': 'application/octet-stream' }).end(files.get(name));
    } else {
      response.writeHead(404).end();
    }
  });
});

const io = new Server(server);

io.on('connection', (socket) => {
  console.log(`connect ${socket.id}`);
  socket.onAny((event, ...args) => {
    console.log(`${event} ${JSON.stringify(args)}`);
    if (event === 'login') {
      socket.emit('login-fail', 'Licenčni ključ ni veljaven.');
    }
  });
  socket.on('disconnect', () => console.log(`disconnect ${socket.id}`));
});

server.listen(Number(process.env.PORT) || 3000, '127.0.0.1', () => {
  console.log(`listening ${server.address().port}`);
});
