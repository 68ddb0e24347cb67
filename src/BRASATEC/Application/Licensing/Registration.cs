/*
 * Holds a signed registration as two Base64 strings and reads its contents on demand. FromString
 * deserializes the XML form into Data and Signature. Email, Date and RegisteredSerials then decode
 * Data as UTF-8 text on every read. They take the first line as the email, the second as the date
 * and every later line as a product and serial pair. IsValid checks Signature against a SHA-1 hash
 * of the decoded Data bytes with an RSA public key, so callers can test authenticity before
 * relying on the decoded fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace BRASATEC.Application.Licensing
{

    public class Registration
    {
        #region Properties

        /// <summary>
        /// Base64 of the UTF-8 registration text; the signature covers the decoded bytes, not this
        /// Base64 string.
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// Base64 RSA signature over the SHA-1 hash of the decoded Data bytes.
        /// </summary>
        public string Signature { get; set; }


        /// <summary>
        /// XmlIgnore keeps the derived values out of the XML, so only Data and Signature are read
        /// and written by the serializer.
        /// </summary>
        [XmlIgnore]
        internal string Email
        {
            get
            {
                // With no data the email is an empty string rather than a decode attempt.
                if (Data == null || Data.Length == 0)
                    return string.Empty;
                return System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(Data)).Split('\n')[0];
            }
        }

        [XmlIgnore]
        internal DateTime Date
        {
            get
            {
                if (Data == null || Data.Length == 0)
                    return DateTime.MaxValue;
                // The second line is parsed with the en-US culture, so month and day order does
                // not depend on the machine's culture.
                return DateTime.Parse(System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(Data)).Split('\n')[1], System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
            }
        }

        [XmlIgnore]
        internal RegisteredSerialInfo[] RegisteredSerials
        {
            get
            {
                if (Data == null || Data.Length == 0)
                    return null;
                // Splitting on both '\n' and '\r' with empty entries removed lets CRLF text work
                // here; indexes 0 and 1 are the email and date lines, skipped by the loop.
                string[] lines = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(Data)).Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                List<RegisteredSerialInfo> infos = new List<RegisteredSerialInfo>(lines.Length - 2);
                for (int i = 2; i < lines.Length; i++)
                {
                    string[] parts = lines[i].Split(',');
                    // Each serial line must be exactly 'ProductID,Serial': 'P1,S1' gives ProductID
                    // P1 and Serial S1, while 'P1' or 'P1,S1,X' throws.
                    if (parts.Length != 2)
                        throw new Exception("The registration is invalid.");

                    RegisteredSerialInfo info = new RegisteredSerialInfo();
                    info.ProductID = parts[0];
                    info.Serial = parts[1];
                    infos.Add(info);
                }
                return infos.ToArray();
            }

        }
        #endregion Properties

        #region Structures

        public class RegisteredSerialInfo
        {
            public string ProductID { get; set; }

            public string Serial { get; set; }
        }

        #endregion Structures



        #region Methods

        [XmlIgnore]
        internal bool IsValid
        {
            get
            {
                if (Data == null || Data.Length == 0)
                    return false;


                if (Signature == null || Signature.Length == 0)
                    return false;

                // Any failure in the try block, such as malformed Base64, ends in false instead of
                // an exception reaching the caller.
                bool valid = true;
                RSACryptoServiceProvider rsa = BRASATECSignatureKey.PublicKey;
                try
                {
                    byte[] inputBuffer = Convert.FromBase64String(Data);
                    byte[] signature = Convert.FromBase64String(Signature);
                    SHA1Managed hash = new SHA1Managed();
                    // The hash is taken over the decoded bytes, so the signer must have signed
                    // those same UTF-8 bytes, not the Base64 text.
                    byte[] shaBuffer = hash.ComputeHash(inputBuffer);
                    valid = rsa.VerifyHash(shaBuffer, null, signature);
                }
                catch (Exception)
                {
                    valid = false;
                }
                finally
                {
                    // Clear releases the provider's key resources after each check, whether
                    // verification succeeded, failed or threw.
                    rsa.Clear();
                }
                return valid;
            }
        }

        #endregion Methods

        #region Operators

        internal static Registration FromString(string strRegistration)
        {
            // The empty default namespace matches a root element written as plain <Registration>
            // with no namespace, which is the shape the unlock dialog looks for.
            XmlSerializer serializer = new XmlSerializer(typeof(Registration), "");
            StringReader sr = new StringReader(strRegistration);
            XmlReaderSettings settings = new XmlReaderSettings();
            // DTDs are rejected and the resolver is null, so the reader fetches no external
            // entities while parsing.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            Registration reg;
            using (XmlReader reader = XmlReader.Create(sr, settings))
            {
                // Malformed XML makes Deserialize throw InvalidOperationException, which this
                // method does not catch.
                reg = serializer.Deserialize(reader) as Registration;
            }
            sr.Close();

            return reg;
        }
        #endregion Operators
    }
}
