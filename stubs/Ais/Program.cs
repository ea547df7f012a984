// Stand-in for the external AIS SOAP services (Oracle orawsv GPS: SAVE_DATA_JOURNAL_WORK, UAD_DATA_JOURNAL_WORK_GET) on 127.0.0.1.
// SAVE_DATA_JOURNAL_WORK stores the journal-of-work records it is sent (data dir, journal.json; a record with the same day, area,
// element, vehicle and work type is replaced); UAD_DATA_JOURNAL_WORK_GET answers with the stored records of the asked period,
// areas and work type. Usage: Ais [port, default 8091] [--data dir, default ./aisdata].
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Xml.Linq;

int port = 8091;
string dataDir = "aisdata";
for (int i = 0; i < args.Length; i++)
{
    if (args[i] == "--data" && i + 1 < args.Length) dataDir = args[++i];
    else if (int.TryParse(args[i], out int p)) port = p;
}
Directory.CreateDirectory(dataDir);
string file = Path.Combine(dataDir, "journal.json");
var records = File.Exists(file) ? JsonSerializer.Deserialize<List<Dictionary<string, string>>>(File.ReadAllText(file)) : new List<Dictionary<string, string>>();
string[] fields = { "BEG_DT", "AREAS_CODE", "ELEMENT_AREAS", "TYPE_OF_VEHICLE", "NAME_OF_WORK", "VALUE_OF_WORK", "BALANCE_VALUE_OF_WORK" };
const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/", GetNs = "http://xmlns.oracle.com/orawsv/GPS/UAD_DATA_JOURNAL_WORK_GET",
    SaveNs = "http://xmlns.oracle.com/orawsv/GPS/SAVE_DATA_JOURNAL_WORK";

var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{port}/");
listener.Start();
Console.WriteLine($"AIS stand-in listening on http://127.0.0.1:{port}/");
while (true)
{
    var context = listener.GetContext();
    XElement answer;
    try
    {
        var body = XDocument.Load(context.Request.InputStream).Descendants().First(e => e.Name.LocalName == "Body").Elements().First();
        if (body.Name.LocalName.EndsWith("SAVE_DATA_JOURNAL_WORKInput"))
            answer = new XElement(XName.Get("SAVE_DATA_JOURNAL_WORKOutput", SaveNs), new XElement(XName.Get("RETURN", SaveNs), Save(body)));
        else if (body.Name.LocalName.EndsWith("UAD_DATA_JOURNAL_WORK_GETInput"))
            answer = Get(body);
        else throw new InvalidOperationException("Unknown operation " + body.Name.LocalName);
    }
    catch (Exception ex)
    {
        context.Response.StatusCode = 500;
        answer = new XElement(XName.Get("Fault", SoapNs), new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message));
    }
    var xml = new XDocument(new XElement(XName.Get("Envelope", SoapNs), new XAttribute(XNamespace.Xmlns + "soap", SoapNs),
        new XElement(XName.Get("Body", SoapNs), answer)));
    byte[] bytes = Encoding.UTF8.GetBytes(xml.Declaration + xml.ToString(SaveOptions.DisableFormatting));
    context.Response.ContentType = "text/xml; charset=utf-8";
    context.Response.ContentLength64 = bytes.Length;
    context.Response.OutputStream.Write(bytes);
    context.Response.Close();
}

static string Local(XElement parent, string name) => parent.Descendants().FirstOrDefault(e => e.Name.LocalName == name)?.Value ?? "";

static DateTime Day(string text) => DateTime.Parse(text, CultureInfo.InvariantCulture).Date;

int Save(XElement body)
{
    int count = 0;
    lock (records)
    {
        foreach (var item in body.Descendants().Where(e => e.Name.LocalName == "OBJ_JOURNAL_OF_WORK"))
        {
            var record = fields.ToDictionary(f => f, f => Local(item, f));
            record["BEG_DT"] = Day(record["BEG_DT"]).ToString("yyyy-MM-dd");
            records.RemoveAll(r => fields.Take(5).All(f => r[f] == record[f]));
            records.Add(record);
            count++;
        }
        File.WriteAllText(file, JsonSerializer.Serialize(records));
    }
    return count;
}

XElement Get(XElement body)
{
    DateTime from = Day(Local(body, "BEG_DT")), to = Day(Local(body, "END_DT"));
    var areas = body.Descendants().Where(e => e.Name.LocalName == "AREA_CODE").Select(e => e.Value).ToHashSet();
    string type = Local(body, "TYPE_OF_WORK");
    XName N(string name) => XName.Get(name, GetNs);
    List<Dictionary<string, string>> found;
    lock (records)
        found = records.Where(r => Day(r["BEG_DT"]) >= from && Day(r["BEG_DT"]) <= to && areas.Contains(r["AREAS_CODE"]) && r["NAME_OF_WORK"] == type).ToList();
    return new XElement(N("UAD_DATA_JOURNAL_WORK_GETOutput"), new XElement(N("RETURN"), new XElement(N("DATA_JOURNAL_OF_WORK"),
        new XElement(N("TDATA"), found.Select(r => new XElement(N("OBJ_JOURNAL_OF_WORK"), fields.Select(f => new XElement(N(f), r[f]))))),
        new XElement(N("STATUS"), "OK"))));
}
