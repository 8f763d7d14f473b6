// Local stand-in of the app's back-end API, for development and tests: in-memory state seeded from seed.json.
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using static Tortador.DroidVC.Helpers.ModelHelper;

namespace Tortador.Server;

/// <summary>A signed-in user as the server keeps it (the app never sees the password).</summary>
public class UserRec
{
    public int UserId { get; set; }
    public string Username { get; set; }
    public string Password { get; set; }
    public string Name { get; set; }
    public int CustomerId { get; set; }
    public AccountType Role { get; set; }
    public UserSettings UserSettings { get; set; }
}

/// <summary>Reference data sent to the app after sign-in (same shape as the app's WebApiHelper.LoginData).</summary>
public class LoginData
{
    public List<VcCustomer> Customers { get; set; }
    public List<VcService> Services { get; set; }
    public List<VcCode> Codes { get; set; }
}

/// <summary>The seed file: services and fleet name their VcCustomer by {"VcCustomerId": n} only.</summary>
public class Seed
{
    public List<Customer> Customers { get; set; } = new();
    public List<UserRec> Users { get; set; } = new();
    public List<VcCustomer> VcCustomers { get; set; } = new();
    public List<VcService> Services { get; set; } = new();
    public List<VcCode> Codes { get; set; } = new();
    public List<VcFleet> Fleet { get; set; } = new();
    /// <summary>Signs the bearer tokens, so a token stays good across restarts until it expires.</summary>
    public string TokenKey { get; set; }
}

public class Store
{
    public static readonly JsonSerializerOptions Json = new()
    {
        PropertyNamingPolicy = null,
        PropertyNameCaseInsensitive = true,
        ReadCommentHandling = JsonCommentHandling.Skip,
        Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping, // plain "\"" rather than \u0022; JSON only, never HTML
        NumberHandling = JsonNumberHandling.AllowReadingFromString | JsonNumberHandling.AllowNamedFloatingPointLiterals,
    };

    public Seed D { get; }
    public List<VcEntries> Entries { get; } = new();
    readonly object gate = new();
    readonly Dictionary<Type, int> ids = new();

    Store(Seed d) => D = d;

    public static Store Load(string path)
    {
        var d = JsonSerializer.Deserialize<Seed>(File.ReadAllText(path), Json);
        VcCustomer Vc(VcCustomer c) => d.VcCustomers.FirstOrDefault(x => x.VcCustomerId == c?.VcCustomerId)
            ?? throw new InvalidDataException($"seed: unknown VcCustomerId {c?.VcCustomerId}");
        foreach (var s in d.Services) s.VcCustomer = Vc(s.VcCustomer);
        foreach (var f in d.Fleet) f.Customer = Vc(f.Customer);
        var st = new Store(d);
        st.ids[typeof(VcFleet)] = d.Fleet.Select(f => f.VcFleetId).DefaultIfEmpty().Max();
        return st;
    }

    /// <summary>Next id for records of type T (each type counts from 1, fleet after the seed's ids).</summary>
    public int Id<T>() { ids.TryGetValue(typeof(T), out var n); return ids[typeof(T)] = n + 1; }

    /// <summary>Runs f under the store's lock; results are serialized inside it (see J).</summary>
    public IResult Locked(Func<IResult> f) { lock (gate) return f(); }

    public static IResult J(object o) => Results.Text(JsonSerializer.Serialize(o, Json), "application/json");
    public static T Clone<T>(T o) => JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(o, Json), Json);
    public static string Reg(string s) => new string((s ?? "").Where(c => !char.IsWhiteSpace(c)).ToArray()).ToUpperInvariant();

    public IResult Token(string grant, string username, string password) => Locked(() =>
    {
        if (grant != "password") return Results.BadRequest(new { error = "unsupported_grant_type" });
        var u = D.Users.FirstOrDefault(x => string.Equals(x.Username, username, StringComparison.OrdinalIgnoreCase));
        if (u == null || string.IsNullOrEmpty(password) || u.Password != password)
            return Results.BadRequest(new { error = "invalid_grant", error_description = "The user name or password is incorrect." });
        var expires = DateTime.UtcNow.AddDays(1);
        var token = Sign(u.UserId + "." + expires.Ticks);
        var c = D.Customers.FirstOrDefault(x => x.CustomerId == u.CustomerId);
        var ud = new UserDataResponse { User = u.Name, UserId = u.UserId, Customer = c?.Name, Role = u.Role, UserSettings = u.UserSettings, CustomerSettings = c?.CustomerSettings };
        return J(new { access_token = token, token_type = "bearer", expires_in = 86400, tokenExpires = expires.ToString("o"), userdata = JsonSerializer.Serialize(ud, Json) });
    });

    /// <summary>The user behind an "Authorization: Bearer ..." header, or null (unknown or expired token).</summary>
    public UserRec Auth(string header)
    {
        if (header == null || !header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)) return null;
        var parts = header[7..].Trim().Split('.');
        if (parts.Length != 3 || Sign(parts[0] + "." + parts[1]) != string.Join(".", parts) || !long.TryParse(parts[1], out var ticks) || ticks <= DateTime.UtcNow.Ticks) return null;
        return D.Users.FirstOrDefault(x => x.UserId.ToString() == parts[0]);
    }

    /// <summary>"userId.expiryTicks.signature", the signature an HMAC of the rest with the seed's key.</summary>
    string Sign(string body) => body + "." + Convert.ToHexString(HMACSHA256.HashData(System.Text.Encoding.UTF8.GetBytes(D.TokenKey), System.Text.Encoding.UTF8.GetBytes(body))).ToLowerInvariant();

    /// <summary>Ids of the VcCustomers that belong to the user's customer.</summary>
    public HashSet<int> Mine(UserRec u) => D.VcCustomers.Where(c => c.CustomerId == u.CustomerId).Select(c => c.VcCustomerId).ToHashSet();

    public VcFleet Vehicle(UserRec u, string reg)
    {
        var m = Mine(u);
        return D.Fleet.FirstOrDefault(f => !f.isDeleted && m.Contains(f.Customer.VcCustomerId) && Reg(f.CarReg) == reg);
    }

    /// <summary>The user's open entries (not completed, not deleted), by id, as JSON.</summary>
    public IResult OpenList(UserRec u)
    {
        var m = Mine(u);
        return J(Entries.Where(e => e.CompletedAt == null && !e.IsDeleted && m.Contains(e.VcCustomerId)).OrderBy(e => e.VcEntriesId).ToList());
    }

    /// <summary>Runs f on one of the user's entries (404 if none); a null result from f means "answer with the open entries".</summary>
    public IResult OnEntry(UserRec u, int id, Func<VcEntries, IResult> f) => Locked(() =>
    {
        var m = Mine(u);
        var e = Entries.FirstOrDefault(x => x.VcEntriesId == id && !x.IsDeleted && m.Contains(x.VcCustomerId));
        if (e == null) return Results.NotFound();
        e.VcCodes ??= new();
        return f(e) ?? OpenList(u);
    });
}
