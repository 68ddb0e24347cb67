using System;
using System.Text;
using System.Xml.Serialization;

using System.Security.Cryptography;

namespace BRASATEC.Application.Licensing
{
    /// <summary>
    /// A licence is valid only when two checks pass in a chain. The BRASATECSignatureKey public key
    /// must sign the product signature, and the licence's own PublicKey must sign the licence text.
    /// </summary>
    public class License : IEquatable<License>
    {
		public string User { get; set; }
        public string Serial { get; set; }
        public string ProductID { get; set; }
        public string Product { get; set; }
        public string Version { get; set; }
        public string Type { get; set; }
        public string Size { get; set; }
        public string[] AdditionalInfo { get; set; }
        public DateTime GenerationTime { get; set; }
        public string PublicKey { get; set; }

        public string ProductSignature { get; set; }
        public string ValletecSignature { get; set; }

        public License()
        {
            GenerationTime = DateTime.MinValue;
        }

        /// <summary>
        /// Verifies the digital signatures of this license.
        /// </summary>
        /// <returns>true/false indicating whether or not this license contains valid, verified signatures</returns>
        public bool VerifyLicense()
        {
            RSACryptoServiceProvider valletecRSA = BRASATECSignatureKey.PublicKey;
            RSACryptoServiceProvider productRSA = new RSACryptoServiceProvider();
            bool valid = true;
            try
            {
                // PublicKey holds Base64 of UTF-8 RSA key XML. A bad encoding or a bad key throws,
                // and the licence then counts as invalid.
                productRSA.FromXmlString(System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(this.PublicKey)));

                byte[] valletecSignature = Convert.FromBase64String(this.ValletecSignature);
                byte[] productSignature = Convert.FromBase64String(this.ProductSignature);

                SHA1Managed sha = new SHA1Managed();
                // This hash covers the raw product signature bytes, not the licence text, which
                // ties the product signature to the BRASATECSignatureKey key.
                byte[] hash = sha.ComputeHash(productSignature);
                valid &= valletecRSA.VerifyHash(hash, null, valletecSignature);

                // The product signature is checked over ToXmlString, so that method's element
                // order and formatting must stay byte-for-byte stable, or every stored licence
                // fails.
                byte[] licenseBytes = System.Text.Encoding.UTF8.GetBytes(ToXmlString());
                byte[] hash2 = sha.ComputeHash(licenseBytes);
                valid &= productRSA.VerifyHash(hash2, null, productSignature);
            }
            catch (Exception)
            {
                // Any exceptions present an invalid signature.
                valid = false;
            }
            finally
            {
                productRSA.Clear();
                valletecRSA.Clear();
            }

            return valid;
        }

        /// <summary>
        /// Converts this license information into XML format.  (ie. the license object is serialized into an XML string.
        /// </summary>
        /// <returns>String containing the XML representation of this license.</returns>
        public string ToXmlString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<User>{0}</User>", User);
            sb.AppendFormat("<Serial>{0}</Serial>", Serial);
            sb.AppendFormat("<ProductID>{0}</ProductID>", ProductID);
            sb.AppendFormat("<Product>{0}</Product>", Product);
			sb.AppendFormat("<Version>{0}</Version>", Version);
            sb.AppendFormat("<Type>{0}</Type>", Type);
            sb.AppendFormat("<Size>{0}</Size>", Size);
            
            // A null AdditionalInfo emits nothing, while an empty array emits an empty element
            // pair, so the two produce different signed text.
            if (AdditionalInfo != null)
            {
                sb.Append("<AdditionalInfo>");
                foreach (string s in AdditionalInfo)
                {
                    sb.AppendFormat("<string>{0}</string>", s);
                }
                sb.Append("</AdditionalInfo>");
            }

            // MinValue means unset and leaves the element out. The "u" pattern does not depend on
            // culture, so the signed text is the same under any machine locale.
            if (GenerationTime != DateTime.MinValue) {
                sb.AppendFormat("<GenerationTime>{0}</GenerationTime>", GenerationTime.ToString("u"));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Unknown tag names, and AdditionalInfo when it is null, return an empty string.
        /// AdditionalInfo entries are joined with "\n", and GenerationTime is returned in "u" form
        /// even when it is MinValue.
        /// </summary>
        public string GetTag(string strTag)
        {
            if (strTag == "User") { return User; }
            if (strTag == "Serial") { return Serial; }
            if (strTag == "ProductID") { return ProductID; }
            if (strTag == "Product") { return Product; }
            if (strTag == "Version") { return Version; }
            if (strTag == "Type") { return Type; }
            if (strTag == "Size") { return Size; }
            if (strTag == "AdditionalInfo" && AdditionalInfo != null) { return string.Join("\n", AdditionalInfo); }
            if (strTag == "GenerationTime") { return GenerationTime.ToString("u"); }
            return string.Empty;
        }

        #region IEquatable<License> Members

        /// <summary>
        /// Compares only the signed text, case-sensitive but culture-aware. Two licences that
        /// differ only in PublicKey or in their signatures count as equal.
        /// </summary>
        public bool Equals(License other)
        {
            return string.Compare(this.ToXmlString(), other.ToXmlString(), false) == 0;
        }

        #endregion
    }
}
