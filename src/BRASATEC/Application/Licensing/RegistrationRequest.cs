using System;
using System.Text;

using System.IO;
using System.IO.Compression;
using BRASATEC.Data;

namespace BRASATEC.Application.Licensing
{
    /// <summary>
    /// This class defines a registration request to be sent to the registration servers.  It contains information
    /// about what products are registered on this machine, as well as which subscription newslettes the user has to
    /// receive information on.
    /// </summary>
    public class RegistrationRequest
    {
        public UserInfo User { get; set; }
        public ProductRegInfo[] ProductRegistrations { get; set; }
        public ProductRegInfo[] ProductSubscriptions { get; set; }

        /// <summary>
        /// Returns this request as an XML string that can be deserialized into a new RegistrationRequest object.
        /// </summary>
        /// <returns>the serialized XML string of this RegistrationRequest</returns>
        public string ToXmlString()
        {
            // The empty namespace must match the one FromXmlString uses, so the text reads back.
            return XmlSerializer<RegistrationRequest>.WriteToString(this, "");
        }

        /// <summary>
        /// Deserialize an XMLstring from passed to create a new registration request.
        /// </summary>
        /// <param name="str">the XML string to deserialize</param>
        /// <returns>a new initialized RegistrationRequest</returns>
        public static RegistrationRequest FromXmlString(string str)
        {
            return XmlSerializer<RegistrationRequest>.ReadFromString(str, "");
        }

        /// <summary>
        /// This zips this registration request into a base 64 string without newlines.  The returned string can be format using
        /// Convert.ToBase64String(retVal, Base64FormattingOptions.InsertLineBreaks) if you want to insert line breaks.
        /// </summary>
        /// <returns>Zips this registration request up and returns it as a base 64 encoded string.</returns>
        public string ToZippedXml() {
            // The format is UTF-8 XML, then gzip, then Base64 without line breaks. FromZippedXml
            // reverses these steps in the opposite order.
            using (MemoryStream ms = new MemoryStream()) {
                // leaveOpen is true so the gzip stream can be disposed before ToArray. Gzip writes
                // its final block and trailer only on dispose, so reading ms inside this block
                // would give truncated data.
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress, true)) {
                    byte[] arrXml = Encoding.UTF8.GetBytes(ToXmlString());
                    gz.Write(arrXml, 0, arrXml.Length);
                }
                return System.Convert.ToBase64String(ms.ToArray());
            }
        }

        public static RegistrationRequest FromZippedXml(string strCompressedText)
        {
            using (MemoryStream decompressedStream = new MemoryStream())
            {
                // Text that is not valid Base64 throws here, and data that is not valid gzip
                // throws from Read. Both exceptions reach the caller.
                using (MemoryStream compressedStream = new MemoryStream(System.Convert.FromBase64String(strCompressedText), false))
                {
                    // convert this into a gzip stream and pull out the contents
                    using (GZipStream gz = new GZipStream(compressedStream, CompressionMode.Decompress))
                    {
                        // Reads in 4096-byte chunks until Read returns 0, because a single Read
                        // may return fewer bytes than remain.
                        byte[] buffer = new byte[4096];
                        int count = gz.Read(buffer, 0, buffer.Length);
                        while (count > 0)
                        {
                            decompressedStream.Write(buffer, 0, count);
                            count = gz.Read(buffer, 0, buffer.Length);
                        }
                    }
                }

                // convert memory stream contents into a string
                return FromXmlString(Encoding.UTF8.GetString(decompressedStream.ToArray()));
            }
        }
    }
}
