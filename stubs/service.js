// Stand-in for the service that the client sends scanned codes to (HelperFunctions.postToAPI).
// HTTPS on localhost: POST /api/client/{token}/{endpoint} with the form field "code" is answered
// in the shape of APIData.Rootobject, with the person from people.json, the moment of the request
// (its date in the Persian calendar) and this gate. Any endpoint name is served the same way.
// Settings: PORT (8443), TOKEN (test-token), CERT and KEY (PEM files, made by stubs/service).
const https = require('https');
const fs = require('fs');
const people = require('./people.json');

const port = process.env.PORT || 8443;
const token = process.env.TOKEN || 'test-token';
const gate = { name: 'درب اصلی', name_en: 'Main gate' };

function answer(code, sentToken) {
    if (sentToken !== token)
        return { status: false, message: 'توکن نامعتبر است.' };
    const person = people[code];
    if (!person)
        return { status: false, message: 'کدی با این مقدار یافت نشد.' };
    const now = new Date();
    const part = (options, locale = 'en-u-ca-persian-nu-latn') =>
        new Intl.DateTimeFormat(locale, options).formatToParts(now).find(p => p.type !== 'literal').value;
    const year = part({ year: 'numeric' }), month = part({ month: 'numeric' }), day = part({ day: 'numeric' });
    const pad = n => String(n).padStart(2, '0');
    const date_object = {
        day: day, day_full: pad(day), month: month, month_full: pad(month),
        month_name: part({ month: 'long' }, 'fa-IR-u-ca-persian'), year: year.slice(-2), year_full: year
    };
    return Object.assign({ status: true, message: 'تردد ثبت شد.' }, person, {
        date_time: `${year}/${pad(month)}/${pad(day)} ${pad(now.getHours())}:${pad(now.getMinutes())}:${pad(now.getSeconds())}`,
        date_object: date_object,
        unix_time: Math.floor(now.getTime() / 1000),
        gate: gate
    });
}

https.createServer({ cert: fs.readFileSync(process.env.CERT), key: fs.readFileSync(process.env.KEY) }, (req, res) => {
    const match = req.method === 'POST' && req.url.match(/^\/api\/client\/([^/]*)\/[^/?]+$/);
    if (!match) {
        res.writeHead(404).end();
        return;
    }
    let body = '';
    req.on('data', chunk => body += chunk);
    req.on('end', () => {
        const code = new URLSearchParams(body).get('code');
        res.writeHead(200, { 'Content-Type': 'application/json; charset=utf-8' });
        res.end(JSON.stringify(answer(code, decodeURIComponent(match[1]))));
    });
}).listen(port, 'localhost');
