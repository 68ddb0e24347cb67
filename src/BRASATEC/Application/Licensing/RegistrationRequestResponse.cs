using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using BRASATEC.Data;

namespace BRASATEC.Application.Licensing
{
    /// <summary>
    /// The registration service's answer to a RegistrationRequest, online as the result of Register
    /// and offline as the unlock code of manual registration.
    /// </summary>
    public class RegistrationRequestResponse
    {
        public bool Success { get; set; }

        /// <summary>
        /// Why the registration was refused, for the user.
        /// </summary>
        public string FailureResponse { get; set; }

        /// <summary>
        /// The registration granted, as the &lt;Registration&gt; block that Registration.FromString reads.
        /// </summary>
        public string Registration { get; set; }

        /// <summary>
        /// The subscriptions that come with the registration, each as the XML that
        /// LicenseSubscriptionManager.Add takes.
        /// </summary>
        public string[] Subscriptions { get; set; }

        /// <summary>
        /// Reads the format that RegistrationRequest.ToZippedXml writes: UTF-8 XML, gzip, then Base64.
        /// </summary>
        public static RegistrationRequestResponse FromZippedXml(string strCompressedText)
        {
            using (GZipStream gz = new GZipStream(new MemoryStream(Convert.FromBase64String(strCompressedText)), CompressionMode.Decompress))
            using (StreamReader reader = new StreamReader(gz, Encoding.UTF8))
            {
                return XmlSerializer<RegistrationRequestResponse>.ReadFromString(reader.ReadToEnd(), "");
            }
        }
    }
}
