// Stand-in for the outside world of PelmeVik: one small server that answers, by host and path, every
// address the program calls, once stubs/run has mapped those host names to 127.0.0.1.
//  - the data service (SOAP GB_Execute_Query_DS / GB_Execute_NoQuery) on SQLite, seeded from seed.sql;
//  - the cloud service (SOAP PelmeVikService.asmx and REST api/cloud) whose session state is the data
//    service's own Utenti_Tsc_Sessioni rows;
//  - the public-IP services, the firewall addresses, files (update feed, downloads, speed test) and a
//    listener on each remote-desktop port that the data names.
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Data.Sqlite;

const string WsPassword = "<ws-password>";
const string SharedSecret = "<shared-secret>";
string db = Environment.GetEnvironmentVariable("STUBS_DB");
string files = Environment.GetEnvironmentVariable("STUBS_FILES");

using (var seed = Open())
using (var cmd = seed.CreateCommand())
{
    cmd.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.sql"));
    cmd.ExecuteNonQuery();
}

var builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
builder.WebHost.ConfigureKestrel(k =>
{
    k.Listen(IPAddress.Loopback, 80);
    k.Listen(IPAddress.Loopback, 443, l => l.UseHttps(X509Certificate2.CreateFromPemFile(
        Environment.GetEnvironmentVariable("STUBS_CERT"), Environment.GetEnvironmentVariable("STUBS_KEY"))));
});
var app = builder.Build();

foreach (var porta in Query("select distinct Porta from IndirizziIp_Cloud").Tables[0].Rows.Cast<DataRow>())
    Rdp(Convert.ToInt32(porta[0]));

app.Run(async ctx =>
{
    // one request per connection: the clients' pools never wait for a kept-alive one
    ctx.Response.Headers.Connection = "close";
    var host = ctx.Request.Host.Host.ToLowerInvariant();
    var path = ctx.Request.Path.Value ?? "/";
    // no interim "100 Continue": Mono's client can lose the final reply that follows it in the same read
    ctx.Request.Headers.Remove("Expect");
    var body = await new StreamReader(ctx.Request.Body).ReadToEndAsync();
    var ip = ctx.Connection.RemoteIpAddress?.MapToIPv4().ToString();

    if (path.EndsWith(".asmx", StringComparison.OrdinalIgnoreCase))
    {
        ctx.Response.ContentType = "text/xml; charset=utf-8";
        try { await ctx.Response.WriteAsync(Soap(path, XDocument.Parse(body))); }
        catch (Exception e)
        {
            ctx.Response.StatusCode = 500;
            await ctx.Response.WriteAsync(Envelope(new XElement("Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", e.Message))));
        }
        return;
    }
    if (path.StartsWith("/CloudServices/api/cloud/", StringComparison.OrdinalIgnoreCase))
    {
        var metodo = path.Substring("/CloudServices/api/cloud/".Length).ToLowerInvariant();
        var json = body.Length > 0 ? JsonDocument.Parse(body).RootElement : default;
        string Param(string nome) => Decrypt(json.GetProperty(nome).GetString());
        await ctx.Response.WriteAsync(metodo switch
        {
            "getmyip" => JsonSerializer.Serialize(ip),
            "servicemethod1" => JsonSerializer.Serialize(ChiudiSessione(Param("Param1"))),
            "servicemethod2" => SessioneAperta(Param("Param")) ? "true" : "false",
            _ => throw new InvalidOperationException("metodo sconosciuto " + metodo),
        });
        return;
    }
    switch (host)
    {
        case "myip.remotedesk.example": await ctx.Response.WriteAsync("{\"ip\": \"" + ip + "\"}"); return;
        case "checkip.amazonaws.com": await ctx.Response.WriteAsync(ip + "\n"); return;
        case "api.ipify.org": await ctx.Response.WriteAsync(ip); return;
        case "checkip.dyndns.org":
            await ctx.Response.WriteAsync("<html><head><title>Current IP Check</title></head><body>Current IP Address: " + ip + "</body></html>");
            return;
    }
    if (host.StartsWith("firewall"))
    {
        await ctx.Response.WriteAsync("WAIT");
        return;
    }
    var file = Path.GetFullPath(Path.Combine(files, host, Uri.UnescapeDataString(path.TrimStart('/'))));
    if (file.StartsWith(Path.GetFullPath(files)) && File.Exists(file))
        await ctx.Response.SendFileAsync(file);
    else
        ctx.Response.StatusCode = 404;
});
app.Run();

string Soap(string path, XDocument richiesta)
{
    XNamespace t = "http://tempuri.org/";
    var op = richiesta.Descendants().First(e => e.Name.LocalName == "Body").Elements().First();
    string Arg(string nome) => op.Descendants().FirstOrDefault(e => e.Name.LocalName == nome)?.Value;
    object risultato;
    var extra = new List<XElement>();
    switch (op.Name.LocalName)
    {
        case "GB_Execute_Query_DS":
        case "GB_Execute_NoQuery":
            if (Arg("pwd") != WsPassword) throw new UnauthorizedAccessException("Password del servizio non valida");
            var ds = Query(Decrypt(Arg("query")));
            if (op.Name.LocalName == "GB_Execute_NoQuery")
            {
                risultato = ds.ExtendedProperties["righe"];
                break;
            }
            var diffgram = new StringWriter();
            ds.WriteXml(diffgram, XmlWriteMode.DiffGram);
            risultato = new[] { XElement.Parse(ds.GetXmlSchema()), XElement.Parse(diffgram.ToString()) };
            extra.Add(new XElement(t + "retError", ""));
            break;
        case "ServiceMethod1":
            risultato = Risposta(ChiudiSessione(Utente(Arg("Param1"))), true);
            break;
        case "ServiceMethod2":
            var aperta = SessioneAperta(Utente(Arg("Param1")));
            risultato = Risposta(aperta ? "Sessione attiva" : "Nessuna sessione attiva", aperta);
            break;
        default:
            throw new InvalidOperationException("operazione non gestita " + op.Name.LocalName);
    }
    return Envelope(new XElement(t + op.Name.LocalName + "Response", new XElement(t + op.Name.LocalName + "Result", risultato), extra));

    XElement[] Risposta(string messaggio, bool stato) =>
        new[] { new XElement(t + "ReturnMessage", messaggio), new XElement(t + "ReturnStatus", stato ? "true" : "false") };
}

// The release client encrypts the user name; its debug build sends it in clear.
string Utente(string param)
{
    try { return Decrypt(param); } catch (FormatException) { return param; }
}

string ChiudiSessione(string username)
{
    Query("update Utenti_Tsc_Sessioni set SessioneAttiva = 0 where upper(Username) = upper(@p0)", username);
    return "OK";
}

bool SessioneAperta(string username) =>
    Query("select 1 from Utenti_Tsc_Sessioni where upper(Username) = upper(@p0) and SessioneAttiva = 1", username).Tables[0].Rows.Count > 0;

string Envelope(XElement contenuto)
{
    XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
    if (contenuto.Name.LocalName == "Fault") contenuto.Name = soap + "Fault";
    return new XDocument(new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap),
        new XElement(soap + "Body", contenuto))).ToString(SaveOptions.DisableFormatting);
}

SqliteConnection Open()
{
    var c = new SqliteConnection("Data Source=" + db);
    c.Open();
    return c;
}

// Runs one statement on SQLite, after turning the T-SQL that SQLite lacks into its own.
DataSet Query(string sql, params object[] valori)
{
    var limit = Regex.Match(sql, @"\btop\s*\(\s*(\d+)\s*\)", RegexOptions.IgnoreCase);
    sql = Regex.Replace(sql, @"\btop\s*\(\s*\d+\s*\)", "", RegexOptions.IgnoreCase);
    sql = Regex.Replace(sql, @"\s+COLLATE\s+Latin1_General_CS_AS", "", RegexOptions.IgnoreCase);
    sql = Regex.Replace(sql, @"convert\s*\(\s*datetime\s*,\s*'([^']*)'\s*\)",
        m => "'" + DataSql(m.Groups[1].Value) + "'", RegexOptions.IgnoreCase);
    if (limit.Success) sql += " LIMIT " + limit.Groups[1].Value;

    var ds = new DataSet("NewDataSet");
    using var c = Open();
    using var cmd = c.CreateCommand();
    cmd.CommandText = sql;
    for (var i = 0; i < valori.Length; i++) cmd.Parameters.AddWithValue("@p" + i, valori[i]);
    using var reader = cmd.ExecuteReader();
    if (reader.FieldCount > 0) ds.Tables.Add("Table").Load(reader);
    ds.ExtendedProperties["righe"] = reader.RecordsAffected;
    return ds;
}

// A date that the client formatted with its culture, as SQLite compares it (yyyy-MM-dd HH:mm:ss).
static string DataSql(string testo)
{
    foreach (var cultura in new[] { "", "it-IT", "en-US" })
        if (DateTime.TryParse(testo, new System.Globalization.CultureInfo(cultura), System.Globalization.DateTimeStyles.None, out var data))
            return data.ToString("yyyy-MM-dd HH:mm:ss");
    return testo;
}

// The AES scheme of PelmeVik's AESUtils.Crypto: key SHA-256(secret), Base64(IV + AES-CBC ciphertext).
static string Decrypt(string cifrato)
{
    var dati = Convert.FromBase64String(cifrato);
    using var aes = Aes.Create();
    aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(SharedSecret));
    return Encoding.UTF8.GetString(aes.DecryptCbc(dati.AsSpan(16), dati.AsSpan(0, 16)));
}

// The remote-desktop port: accepts connections and holds them until the client leaves.
static void Rdp(int porta)
{
    var l = new TcpListener(IPAddress.Loopback, porta);
    l.Start();
    _ = Task.Run(async () =>
    {
        while (true)
        {
            var client = await l.AcceptTcpClientAsync();
            _ = client.GetStream().CopyToAsync(Stream.Null).ContinueWith(_ => client.Dispose());
        }
    });
}
