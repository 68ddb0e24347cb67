// A stand-in for the vendor's licensing server, which can't be had. It serves the locations
// document and the two SOAP services that the License Manager calls, keeps its users in memory,
// and, being a licence server, grants no registration and no subscription.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace LicensingServer
{
    public class Server
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Vendor = "http://vendor.example/";
        static readonly string[] UserFields = { "strFirstName", "strLastName", "strOrganization", "strPhone", "strAddress1", "strAddress2",
            "strCity", "strState", "strPostalCode", "strCountry", "bUpdates", "bENews", "bNewsletter" };

        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, Dictionary<string, string>> users = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public Server(int port)
        {
            listener.Prefixes.Add(string.Format("http://*:{0}/", port));
        }

        public static void Main(string[] args)
        {
            new Server(int.Parse(args[0])).Start();
            Console.WriteLine("Licensing server stand-in on port {0}", args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                Answer(context);
            }
        }

        void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            int status = 200;
            string text;
            if (path.EndsWith("/licensingserver.xml"))
                text = Locations();
            else if (path.EndsWith(".asmx") && context.Request.HttpMethod == "POST")
            {
                XElement call = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                try
                {
                    text = Envelope(new XElement(Vendor + (call.Name.LocalName + "Response"), Call(call)));
                }
                catch (InvalidOperationException ex)
                {
                    status = 500;
                    text = Envelope(new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message)));
                }
            }
            else
            {
                status = 404;
                text = "Not found";
            }
            byte[] body = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        static string Locations()
        {
            return new XElement("LicensingServicesLocations",
                new XElement("RegistrationService", "http://services.example/ProductRegistrationService.asmx"),
                new XElement("SubscriptionService", "http://services.example/LicenseSubscriptionService.asmx"),
                new XElement("VerificationService", "http://services.example/LicenseVerificationService.asmx"),
                new XElement("ManualRegistrationPage", "http://www.registration.example/userregistration.aspx")).ToString();
        }

        static string Envelope(XElement content)
        {
            return new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", content)).ToString();
        }

        static string Arg(XElement call, string name)
        {
            XElement element = call.Element(Vendor + name);
            return element == null ? string.Empty : element.Value;
        }

        /// <summary>
        /// The response elements of one operation, from its arguments.
        /// </summary>
        object[] Call(XElement call)
        {
            string operation = call.Name.LocalName;
            XName result = Vendor + (operation + "Result");
            string email = Arg(call, "strEmail");
            lock (users)
            {
                switch (operation)
                {
                    case "DoesUserExist":
                        return new object[] { new XElement(result, users.ContainsKey(email) ? "true" : "false") };
                    case "GetUserInformation":
                        Dictionary<string, string> user;
                        bool known = users.TryGetValue(email, out user);
                        if (!known)
                            user = User(f => Arg(call, f));
                        return new object[] { new XElement(result, known ? email : string.Format("No user is known by the e-mail address {0}.", email)) }
                            .Concat(UserFields.Select(f => new XElement(Vendor + f, user[f]))).ToArray();
                    case "UpdateUserInformation":
                        users[email] = User(f => Arg(call, f));
                        return new object[] { new XElement(result, string.Format("The information of {0} was updated.", email)) };
                    case "RegisterUser":
                        users[email] = User(f => Arg(call, f));
                        string products = string.Join(", ", call.Descendants(Vendor + "ProductID").Select(p => p.Value));
                        return new object[] { new XElement(result, string.Format("The user {0} was saved, but no registration is granted for the products {1}.", email, products)) };
                    case "Register":
                        // The request's UserInfo names its fields without the parameters' "str" and "b" prefixes.
                        XElement userInfo = call.Element(Vendor + "request").Element(Vendor + "User");
                        email = Arg(userInfo, "Email");
                        users[email] = User(f => Arg(userInfo, f.Substring(f.StartsWith("b") ? 1 : 3)));
                        return new object[] { new XElement(result, new XElement(Vendor + "Success", "false"),
                            new XElement(Vendor + "FailureResponse", string.Format("The licensing server grants no registration for {0}.", email))) };
                    case "GetSubscriptionInfo":
                        throw new InvalidOperationException(string.Format("No subscription is on record for the product {0} with the serial {1}.", Arg(call, "strProductID"), Arg(call, "strSerial")));
                    default:
                        throw new InvalidOperationException("Unknown operation " + operation);
                }
            }
        }

        /// <summary>
        /// A user's fields, each from the value that value gives for its name; a missing flag is false.
        /// </summary>
        static Dictionary<string, string> User(Func<string, string> value)
        {
            return UserFields.ToDictionary(f => f, f => f.StartsWith("b") && value(f) == string.Empty ? "false" : value(f));
        }
    }
}
