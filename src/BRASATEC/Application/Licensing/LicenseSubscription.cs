/*
 * Holds one product subscription, converts it to and from XML, and checks its signature. IsValid
 * hashes the text produced by ToString with SHA-1 and verifies Signature against that hash with
 * the public key, so a signature only matches the exact product, serial and date text. Any change
 * to the ToString format makes every stored signature fail. Equals compares product, serial and
 * expiration only, so two copies that differ in LastChecked or Signature are equal.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace BRASATEC.Application.Licensing
{
    /// <summary>
    /// This class is used by the licensing services to indicate subscriptions to products.
    /// </summary>
    public class LicenseSubscription : IEquatable<LicenseSubscription>
    {
        public string ProductID { get; set; }
        public string Serial { get; set; }
        public DateTime LastChecked { get; set; }
        public DateTime Expiration { get; set; }
        public string Signature { get; set; }
        [XmlIgnore]
        internal bool IsValid   
        {
            get
            {
                if (string.IsNullOrEmpty(this.Serial))
                        return false;
                if (string.IsNullOrEmpty(this.Signature))
                    return false;
                bool bRetVal = true;
                // The key is cleared in finally on every path out of the check, including
                // exceptions.
                var key = BRASATECSignatureKey.PublicKey;
                try
                {
                    byte[] rgbContent = System.Text.Encoding.UTF8.GetBytes(this.ToString());
                    // A malformed Base64 signature throws FormatException here, which the catch
                    // turns into false.
                    byte[] rgbSignature = Convert.FromBase64String(this.Signature);
                    // Instantiate a new SHA1 object to calculate the hash code.
                    SHA1Managed Sha = new SHA1Managed();
                    // Get the hashed form of the content.
                    byte[] rgbHash = Sha.ComputeHash(rgbContent);
                    // Any exception thrown while verifying also yields false rather than reaching
                    // the caller.
                    bRetVal = key.VerifyHash(rgbHash, null, rgbSignature);
                }
                catch (Exception)
                {
                    bRetVal = false;
                }
                finally
                {
                    key.Clear();
                }
                return bRetVal;
            }
        }
        internal static LicenseSubscription FromXmlString(string strSubscription)
        {
            using (StringReader reader = new StringReader(strSubscription))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(LicenseSubscription), "");
                // Malformed XML throws from Deserialize. The as cast gives null if the result is
                // not a LicenseSubscription.
                return xmlSerializer.Deserialize(reader) as LicenseSubscription;
            }
        }
        internal static string ToXmlString(LicenseSubscription sub)
        {
            using (var writer = new StringWriter())
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(LicenseSubscription), "");
                xmlSerializer.Serialize(writer, sub);
                // A StringWriter reports UTF-16, so the serializer writes a utf-16 declaration.
                // Only the declaration text is replaced here; the string itself is not re-encoded.
                return writer.ToString().Replace(@"<?xml version=""1.0"" encoding=""utf-16""?>", @"<?xml version=""1.0"" encoding=""utf-8""?>");
            }
        }
        internal string ToXmlString()
        {
            return LicenseSubscription.ToXmlString(this);
        }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(this.ProductID);
            sb.AppendLine(this.Serial);
            // The u format ends in Z and the s format uses a T separator. Neither includes
            // fractions of a second, so the signed text ignores sub-second parts.
            sb.AppendLine(this.LastChecked.ToString("u"));
            sb.AppendLine(this.Expiration.ToString("s"));
            // AppendLine ends lines with Environment.NewLine. Removing the carriage returns leaves
            // only a line feed after each of the four values, so the signed text is the same on
            // every platform.
            sb.Replace("\r", "");
            return sb.ToString();
        }
        public bool Equals(LicenseSubscription other)
        {
            // This comparison is case-sensitive and culture-aware. Two null IDs compare as equal.
            if (string.Compare(this.ProductID, other.ProductID, false) != 0)
                return false;
            if (string.Compare(this.Serial, other.Serial, false) != 0)
                return false;
            if (this.Expiration != other.Expiration)
                return false;
            return true;
        }
    }
}
