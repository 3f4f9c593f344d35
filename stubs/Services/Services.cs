// Stand-in for the two web services that the app calls, USZip and the Bing Maps Geocode service:
// one program on localhost, at the addresses of the app's ServiceReferences.ClientConfig, answering
// in the services' SOAP shapes from zips.txt (ZIP, city, state, area code, time zone, country,
// formatted address, postal code, latitude, longitude).
using System.Globalization;
using System.Net;
using System.Xml.Linq;

/// <summary>
/// Answers only from the fixed rows of zips.txt, so a Geocode query matches only when it equals a
/// row's ZIP or formatted address exactly, and a ReverseGeocode returns at most the single nearest
/// row within 5 km. The live Bing Maps Geocode service instead resolves free-form address text.
/// </summary>
public static class Services
{
    static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/", Zip = "http://www.webserviceX.NET",
        Common = "http://dev.virtualearth.net/webservices/v1/common", Geocode = "http://dev.virtualearth.net/webservices/v1/geocode";

    static readonly string[][] Rows = new StreamReader(Resource("zips.txt")).ReadToEnd()
        .Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.Split('|')).ToArray();

    static Stream Resource(string name) => typeof(Services).Assembly.GetManifestResourceStream(name);

    static double Number(string s) => double.Parse(s, CultureInfo.InvariantCulture);

    public static void Main()
    {
        Serve();
        Thread.Sleep(Timeout.Infinite);
    }

    public static HttpListener Serve()
    {
        var listener = new HttpListener();
        foreach (string prefix in XElement.Load(Resource("ServiceReferences.ClientConfig")).Descendants("endpoint")
            .Select(e => new Uri((string)e.Attribute("address")).GetLeftPart(UriPartial.Authority) + "/").Distinct())
            listener.Prefixes.Add(prefix);
        listener.Start();
        Task.Run(() =>
        {
            while (listener.IsListening)
                Answer(listener.GetContext());
        });
        return listener;
    }

    static void Answer(HttpListenerContext context)
    {
        XElement request = XElement.Load(context.Request.InputStream).Element(Soap + "Body").Elements().First();
        string Value(string name) => request.Descendants().First(e => e.Name.LocalName == name).Value;
        XElement answer = request.Name.LocalName switch
        {
            "GetInfoByZIP" => new XElement(Zip + "GetInfoByZIPResponse", new XElement(Zip + "GetInfoByZIPResult", new XElement("NewDataSet",
                Rows.Where(r => r[0] == Value("USZip") && r[5] == "United States").Select(r => new XElement("Table",
                    new XElement("CITY", r[1]), new XElement("STATE", r[2]), new XElement("ZIP", r[0]), new XElement("AREA_CODE", r[3]), new XElement("TIME_ZONE", r[4])))))),
            "Geocode" => Results("Geocode", Rows.Where(r => r[0] == Value("Query") || r[6] == Value("Query"))),
            _ => Results("ReverseGeocode", Rows.Select(r => (row: r, km: Kilometres(r, Number(Value("Latitude")), Number(Value("Longitude")))))
                .Where(r => r.km < 5).OrderBy(r => r.km).Take(1).Select(r => r.row)),
        };
        context.Response.ContentType = "text/xml; charset=utf-8";
        new XElement(Soap + "Envelope", new XElement(Soap + "Body", answer)).Save(context.Response.OutputStream);
        context.Response.Close();
    }

    static double Kilometres(string[] row, double latitude, double longitude)
    {
        double north = (Number(row[8]) - latitude) * 111.2, east = (Number(row[9]) - longitude) * 111.2 * Math.Cos(latitude * Math.PI / 180);
        return Math.Sqrt(north * north + east * east);
    }

    static XElement Results(string operation, IEnumerable<string[]> rows)
    {
        XNamespace contracts = Geocode.NamespaceName + "/contracts";
        return new XElement(contracts + (operation + "Response"), new XElement(contracts + (operation + "Result"), new XElement(Geocode + "Results",
            rows.Select(r => new XElement(Common + "GeocodeResult",
                new XElement(Common + "Address", new XElement(Common + "CountryRegion", r[5]), new XElement(Common + "FormattedAddress", r[6]), new XElement(Common + "PostalCode", r[7])),
                new XElement(Common + "Locations", new XElement(Common + "GeocodeLocation", new XElement(Common + "Latitude", r[8]), new XElement(Common + "Longitude", r[9]))))))));
    }
}
