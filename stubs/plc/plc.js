// Controller stand-in for the driver's tests and example: not a controller of ours. It starts the
// snap7 S7 server from npm (node-snap7) on 127.0.0.1 and serves the DBs given on the command line.
// Usage: node plc.js PORT [NUMBER:HEXBYTES ...], e.g. node plc.js 10102 1:0102030405 2:0A0B
const snap7 = require('node-snap7');

const [port, ...dbs] = process.argv.slice(2);
const server = new snap7.S7Server();
// The server reads and writes the registered buffers, so each must live as long as the process.
const buffers = dbs.map((arg) => {
    const [number, hex] = arg.split(':');
    const buffer = Buffer.from(hex, 'hex');
    server.RegisterArea(server.srvAreaDB, Number(number), buffer);
    return buffer;
});
server.SetParam(server.LocalPort, Number(port));
server.StartTo('127.0.0.1', (err) => {
    if (err) {
        console.error('snap7 server did not start: ' + server.ErrorText(err));
        process.exit(1);
    }
    console.log('listening on 127.0.0.1:' + port + ' with ' + buffers.length + ' DBs');
});
process.on('SIGTERM', () => server.Stop(() => process.exit(0)));
