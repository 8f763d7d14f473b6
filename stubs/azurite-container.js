// Creates the blob container "data" with public blob read access in the local Azurite, as the
// real storage account has it (the app downloads blob URLs without a key). Signed with SharedKey.
const crypto = require('crypto');
const http = require('http');
const [account, key, port] = [process.env.VC_ACCOUNT, process.env.VC_ACCOUNT_KEY, process.env.VC_BLOB_PORT];
const path = `/${account}/data`;
const headers = { 'x-ms-blob-public-access': 'blob', 'x-ms-date': new Date().toUTCString(), 'x-ms-version': '2019-02-02' };
const canonical = Object.keys(headers).sort().map(h => `${h}:${headers[h]}\n`).join('');
const toSign = `PUT\n\n\n\n\n\n\n\n\n\n\n\n${canonical}/${account}${path}\nrestype:container`;
headers.Authorization = `SharedKey ${account}:` + crypto.createHmac('sha256', Buffer.from(key, 'base64')).update(toSign, 'utf8').digest('base64');
const req = http.request({ host: '127.0.0.1', port, path: path + '?restype=container', method: 'PUT', headers }, res => {
  res.resume();
  // 201 created, 409 already there: both leave the container in place.
  if (res.statusCode !== 201 && res.statusCode !== 409) { console.error('container: HTTP ' + res.statusCode); process.exit(1); }
});
req.on('error', e => { console.error('container: ' + e.message); process.exit(1); });
req.end();
