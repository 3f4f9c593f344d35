using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;

namespace PhoneApp2
{
    // WCF on .NET reads no config file, so the service clients take their endpoint address from
    // ServiceReferences.ClientConfig by endpoint name, as the phone's WCF does.
    internal static class ClientConfig
    {
        public static EndpointAddress Address(string endpointName)
        {
            XElement config = XElement.Load(typeof(ClientConfig).Assembly.GetManifestResourceStream("ServiceReferences.ClientConfig"));
            return new EndpointAddress((string)config.Descendants("endpoint").First(e => (string)e.Attribute("name") == endpointName).Attribute("address"));
        }
    }
}
