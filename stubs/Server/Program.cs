// Local stand-in of the app's back-end API (and of its plate-reading service), for development and tests.
using System.Diagnostics;
using System.Globalization;
using System.Text.Json;
using Tortador.Server;
using static Tortador.DroidVC.Helpers.ModelHelper;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
// `--seed <path>` arrives through the command-line configuration as "seed".
var store = Store.Load(builder.Configuration["seed"] ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
var app = builder.Build();

// Every api/vc/* route needs a bearer token issued by POST token.
app.Use(async (c, next) =>
{
    if (c.Request.Path.StartsWithSegments("/api/vc"))
    {
        var u = store.Auth(c.Request.Headers.Authorization.ToString());
        if (u == null) { c.Response.StatusCode = 401; return; }
        c.Items["user"] = u;
    }
    await next();
});

app.MapGet("/", () => "ok");

app.MapPost("/token", async (HttpContext c) =>
{
    if (!c.Request.HasFormContentType) return Results.BadRequest(new { error = "invalid_request" });
    var f = await c.Request.ReadFormAsync();
    return store.Token(f["grant_type"], f["username"], f["password"]);
});

var api = app.MapGroup("/api/vc");
string[] getPost = ["GET", "POST"];

api.MapMethods("logindata", getPost, (HttpContext c) => store.Locked(() =>
{
    var m = store.Mine(U(c));
    return Store.J(new LoginData
    {
        Customers = store.D.VcCustomers.Where(x => m.Contains(x.VcCustomerId)).ToList(),
        Services = store.D.Services.Where(x => m.Contains(x.VcCustomer.VcCustomerId)).ToList(),
        Codes = store.D.Codes.Where(x => m.Contains(x.VcCustomerId)).ToList(),
    });
}));

api.MapPost("getvehicle", (HttpContext c) => store.Locked(() =>
{
    var reg = Store.Reg(Q(c, "CarReg"));
    if (reg == "") return Results.BadRequest();
    var v = store.Vehicle(U(c), reg);
    return v == null ? Results.NotFound() : Store.J(v);
}));

api.MapPost("addvehicle", (HttpContext c) => store.Locked(() =>
{
    var u = U(c);
    string make = Q(c, "make"), model = Q(c, "model"), reg = Q(c, "carreg");
    var cust = Int(c, "customerId", out var cid) ? store.D.VcCustomers.FirstOrDefault(x => x.VcCustomerId == cid && x.CustomerId == u.CustomerId) : null;
    if (cust == null || make == "" || model == "" || Store.Reg(reg) == "") return Results.BadRequest();
    if (store.Vehicle(u, Store.Reg(reg)) != null) return Results.Conflict();
    var v = new VcFleet { VcFleetId = store.Id<VcFleet>(), Make = make, Model = model, MakeFullText = make, ModelFullText = model,
        CarReg = reg.ToUpperInvariant(), Vin = Q(c, "vin"), Customer = cust };
    store.D.Fleet.Add(v);
    return Store.J(v);
}));

api.MapMethods("pending", getPost, (HttpContext c) => store.Locked(() =>
{
    var u = U(c);
    if (Q(c, "update") == "1")
    {
        if (!Int(c, "vehicle", out var vid)) return Results.BadRequest();
        var m = store.Mine(u);
        var v = store.D.Fleet.FirstOrDefault(f => f.VcFleetId == vid && !f.isDeleted && m.Contains(f.Customer.VcCustomerId));
        if (v == null) return Results.NotFound();
        if (!store.Entries.Any(e => e.Vehicle == v && e.CompletedAt == null && !e.IsDeleted))
            store.Entries.Add(new VcEntries { VcEntriesId = store.Id<VcEntries>(), CreatedAt = DateTime.UtcNow, AddedBy = u.Name,
                UserId = u.UserId, VcCustomerId = v.Customer.VcCustomerId, Vehicle = v, VcCodes = new() });
    }
    return store.OpenList(u);
}));

api.MapPost("complete", (HttpContext c) => !Int(c, "id", out var id) ? Results.BadRequest()
    : store.OnEntry(U(c), id, e => { e.CompletedAt ??= DateTime.UtcNow; return null; }));

api.MapPost("addparking", async (HttpContext c) =>
{
    var b = await Body<ParkingHelper>(c);
    if (b?.ParkingBay == null) return Results.BadRequest();
    return store.OnEntry(U(c), b.EntryId, e =>
    {
        var code = store.D.Codes.FirstOrDefault(x => x.VcCodeId == b.CodeId && x.VcCustomerId == e.VcCustomerId && x.isParkingArea && x.isActive);
        if (code == null) return Results.BadRequest();
        e.VcParkingBay = new VcParkingBay { VcParkingBayId = e.VcParkingBay?.VcParkingBayId ?? store.Id<VcParkingBay>(),
            ParkingBay = string.IsNullOrWhiteSpace(b.ParkingBay.ParkingBay) ? code.Description : b.ParkingBay.ParkingBay,
            Notes = b.ParkingBay.Notes, ImageUrl = e.VcParkingBay?.ImageUrl };
        e.VcCodes.RemoveAll(x => x.isParkingArea); // a new bay replaces the earlier one
        e.VcCodes.Add(Store.Clone(code));
        return null;
    });
});

api.MapPost("addparkingimage", async (HttpContext c) =>
{
    var b = await Body<ParkingHelper>(c);
    if (string.IsNullOrWhiteSpace(b?.ParkingBay?.ImageUrl)) return Results.BadRequest();
    return store.OnEntry(U(c), b.EntryId, e =>
    {
        (e.VcParkingBay ??= new VcParkingBay { VcParkingBayId = store.Id<VcParkingBay>(), ParkingBay = b.ParkingBay.ParkingBay,
            Notes = b.ParkingBay.Notes }).ImageUrl = b.ParkingBay.ImageUrl;
        return Results.Ok();
    });
});

api.MapPost("adddetails", (HttpContext c) =>
{
    if (!Int(c, "entryId", out var id) || !Int(c, "mileage", out var mileage) || !Dec(c, "fuel", out var fuel)) return Results.BadRequest();
    return store.OnEntry(U(c), id, e =>
    {
        e.VcServiceNote = new VcServiceNote { VcServiceNoteId = e.VcServiceNote?.VcServiceNoteId ?? store.Id<VcServiceNote>(),
            Mileage = mileage, Fuel = fuel, Notes = Q(c, "notes") };
        return null;
    });
});

api.MapPost("addfuel", (HttpContext c) =>
{
    if (!Int(c, "entryId", out var id) || !Dec(c, "oil", out var oil) || !Dec(c, "petrol", out var petrol)
        || !Dec(c, "diesel", out var diesel) || !Dec(c, "adblue", out var adblue)) return Results.BadRequest();
    return store.OnEntry(U(c), id, e =>
    {
        e.VcFuel = new VcFuel { VcFuelId = e.VcFuel?.VcFuelId ?? store.Id<VcFuel>(), Oil = oil, Petrol = petrol, Diesel = diesel, AdBlue = adblue };
        return null;
    });
});

api.MapPost("addcodes", async (HttpContext c) =>
{
    var b = await Body<CodePostHelper>(c);
    if (b?.Codes == null || b.Codes.Count == 0 || b.Codes.Any(x => x == null || x.Quantity < 0)) return Results.BadRequest();
    return store.OnEntry(U(c), b.EntryId, e =>
    {
        var known = b.Codes.Select(x => (Sent: x, Code: store.D.Codes.FirstOrDefault(k => k.VcCodeId == x.VcCodeId && k.VcCustomerId == e.VcCustomerId && k.isActive))).ToList();
        if (known.Any(p => p.Code == null)) return Results.BadRequest();
        foreach (var (sent, code) in known)
        {
            var k = Store.Clone(code);
            k.Quantity = sent.Quantity;
            e.VcCodes.RemoveAll(x => x.VcCodeId == k.VcCodeId); // posting a code again replaces it
            e.VcCodes.Add(k);
        }
        return null;
    });
});

api.MapPost("addsignature", async (HttpContext c) =>
{
    var b = await Body<SignatureHelper>(c);
    var s = b?.Signature;
    if (string.IsNullOrWhiteSpace(s?.Endpoint) || string.IsNullOrWhiteSpace(s.Name)) return Results.BadRequest();
    return store.OnEntry(U(c), b.EntryId, e =>
    {
        e.VcSignatures = new VcSignatures { VcSignaturesId = store.Id<VcSignatures>(), Endpoint = s.Endpoint, Name = s.Name.Trim() };
        return null;
    });
});

api.MapPost("adddamage", async (HttpContext c) =>
{
    var b = await Body<DamagesHelper>(c);
    var d = b?.Damage;
    if (d == null || (d.Images ??= new()).Any(a => string.IsNullOrWhiteSpace(a?.EndPoint))) return Results.BadRequest();
    return store.OnEntry(U(c), b.EntryId, e =>
    {
        foreach (var a in d.Images) a.VcAssetId = store.Id<VcAsset>();
        if (e.VcDamage == null) { d.VcDamageId = store.Id<VcDamage>(); e.VcDamage = d; }
        else { (e.VcDamage.Images ??= new()).AddRange(d.Images); e.VcDamage.Status = d.Status; e.VcDamage.Note = d.Note ?? e.VcDamage.Note; }
        return Results.Ok();
    });
});

api.MapPost("adddiagram", async (HttpContext c) =>
{
    var b = await Body<DiagramHelper>(c);
    var d = b?.Diagram;
    if (string.IsNullOrWhiteSpace(d?.MainImage)) return Results.BadRequest();
    return store.OnEntry(U(c), b.EntryId, e =>
    {
        d.VcDiagramId = e.VcDiagram?.VcDiagramId ?? store.Id<VcDiagram>();
        d.Points = (d.Points ?? new()).Where(p => p != null && !p.Existing).ToList(); // earlier points are already stored with their entries
        foreach (var p in d.Points)
        {
            p.VcPointsId = store.Id<VcPoints>();
            foreach (var a in p.AdditionalImages ??= new()) a.VcAssetId = store.Id<VcAsset>();
        }
        e.VcDiagram = d;
        return Results.Ok();
    });
});

api.MapPost("getdamages", (HttpContext c) => store.Locked(() =>
{
    var reg = Store.Reg(Q(c, "CarReg"));
    if (reg == "") return Results.BadRequest();
    var m = store.Mine(U(c));
    var points = store.Entries
        .Where(e => !e.IsDeleted && e.VcDiagram?.Points != null && m.Contains(e.VcCustomerId) && Store.Reg(e.Vehicle.CarReg) == reg)
        .OrderBy(e => e.VcEntriesId).SelectMany(e => e.VcDiagram.Points)
        .Select(p => { var q = Store.Clone(p); q.Existing = true; return q; }).ToList();
    return Store.J(points);
}));

// Plate reader (stands in for the OpenALPR cloud service; no key checked, country ignored): the body is a
// JSON string holding a base64 PNG/JPEG. The plate text comes from Debian's tesseract with --psm 7 and an
// A–Z/0–9 whitelist. With that whitelist tesseract 5 reports every word at confidence 0, so the confidence
// is the mean word confidence (0–100) of a second, unrestricted --psm 7 read of the same image; below
// MinConf (a blank or unreadable picture, where tesseract still guesses something at 0) nothing is read.
const double MinConf = 10;
app.MapPost("/v2/recognize_bytes", async (HttpContext c) =>
{
    var raw = (await new StreamReader(c.Request.Body).ReadToEndAsync()).Trim();
    byte[] img;
    try
    {
        if (raw.StartsWith('"')) raw = JsonSerializer.Deserialize<string>(raw);
        img = Convert.FromBase64String(raw[(raw.IndexOf(',') + 1)..]); // tolerates a "data:image/png;base64," prefix
    }
    catch (Exception ex) when (ex is FormatException or JsonException or ArgumentException) { return Results.BadRequest(new { error = "bad base64 image" }); }
    bool png = img.Length > 8 && img[0] == 0x89 && img[1] == 'P' && img[2] == 'N' && img[3] == 'G', jpg = img.Length > 3 && img[0] == 0xFF && img[1] == 0xD8;
    if (!png && !jpg) return Results.BadRequest(new { error = "not a PNG or JPEG image" });
    var topn = int.TryParse(Q(c, "topn"), out var t) && t > 0 ? t : 10;
    var file = Path.Combine(Path.GetTempPath(), $"plate-{Guid.NewGuid():N}{(png ? ".png" : ".jpg")}");
    await File.WriteAllBytesAsync(file, img);
    try
    {
        var text = await Tesseract(file, "-c", "tessedit_char_whitelist=ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789");
        var tsv = await Tesseract(file, "tsv");
        if (text == null || tsv == null) return Results.BadRequest(new { error = "unreadable image" });
        // TSV rows: level page block par line word left top width height conf text; level 5 = a word.
        var confs = tsv.Split('\n').Select(l => l.TrimEnd('\r').Split('\t'))
            .Where(f => f.Length >= 12 && f[0] == "5" && f[11].Any(char.IsLetterOrDigit))
            .Select(f => double.Parse(f[10], CultureInfo.InvariantCulture)).Where(x => x >= 0).ToList();
        var conf = confs.Count > 0 ? confs.Average() : 0;
        var plates = conf < MinConf ? [] : text.Split('\n')
            .Select(l => new string(l.ToUpperInvariant().Where(ch => ch is >= 'A' and <= 'Z' or >= '0' and <= '9').ToArray()))
            .Where(l => l != "").Distinct().Take(topn).ToList();
        return Store.J(new { results = plates.Select(p => new { plate = p, confidence = conf.ToString("0.###", CultureInfo.InvariantCulture) }) });
    }
    catch (System.ComponentModel.Win32Exception) { return Results.Problem("tesseract is not installed", statusCode: 500); }
    finally { File.Delete(file); }
});

app.Run();

static UserRec U(HttpContext c) => (UserRec)c.Items["user"];
static string Q(HttpContext c, string key) => c.Request.Query[key].ToString().Trim();
// Ids and mileage: digits only (no sign), invariant culture; missing or bad → false (→ 400).
static bool Int(HttpContext c, string key, out int v) => int.TryParse(Q(c, key), NumberStyles.None, CultureInfo.InvariantCulture, out v);
// Amounts: "12.5" style, invariant culture, no sign; missing or empty means 0.
static bool Dec(HttpContext c, string key, out decimal v)
{
    var s = Q(c, key);
    v = 0;
    return s == "" || decimal.TryParse(s, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out v);
}
static async Task<T> Body<T>(HttpContext c) where T : class
{
    try { return await JsonSerializer.DeserializeAsync<T>(c.Request.Body, Store.Json); }
    catch (JsonException) { return null; }
}

// Runs `tesseract <file> stdout --psm 7 <extra>`; its output, or null when it fails (or takes over 30 s).
static async Task<string> Tesseract(string file, params string[] extra)
{
    var psi = new ProcessStartInfo("tesseract") { RedirectStandardOutput = true, RedirectStandardError = true };
    foreach (var a in new[] { file, "stdout", "--psm", "7" }.Concat(extra)) psi.ArgumentList.Add(a);
    using var p = Process.Start(psi);
    var stdout = p.StandardOutput.ReadToEndAsync();
    _ = p.StandardError.ReadToEndAsync();
    using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(30));
    try { await p.WaitForExitAsync(cts.Token); } catch (OperationCanceledException) { p.Kill(true); return null; }
    return p.ExitCode == 0 ? await stdout : null;
}
