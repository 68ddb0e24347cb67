// A stand-in for the vendor's public key, which can't be had: a public key whose private half
// nobody has, so that no licence, registration or subscription passes its signature check.
using System;
using System.Security.Cryptography;

namespace BRASATEC.Application.Licensing
{
    /// <summary>
    /// The public half of the key that signs licences, registrations and subscriptions.
    /// </summary>
    static class BRASATECSignatureKey
    {
        const string strModulus = "iIDnH77HdvcArCCXesEShOvXqAJehxZfEDhxNFMF1OCRigkS0u7QvfAMRjThBS0ZSUSSvzzFcEM0UxFeTgc9bOUVier1icd3ig8Mg+QJx+78H2G/gPGYne6UYsF0AfEgsoeHpEEfpoEWUpH6/om0boj5QTyQOX9Dy6mARFw3xTMcPeEXJtydaTw72LlkNBXTCq7al5kpmhdWVtB5BaEn/63ejb0T37RhDA71mPZgh+oODTXS7WnyKzOSuYlm3NSW+85E4cQpj51Vi34YyyupAjXAdwoSB24nIb33mGM+09aJdMt5eIk833tCQ0R0lnY1qqm8cjZB67qpPLBkeR8lIw==";
        const string strExponent = "AQAB";

        /// <summary>
        /// A new provider at each read, since every caller clears the one it gets.
        /// </summary>
        public static RSACryptoServiceProvider PublicKey
        {
            get
            {
                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
                RSAParameters parameters = new RSAParameters();
                parameters.Modulus = Convert.FromBase64String(strModulus);
                parameters.Exponent = Convert.FromBase64String(strExponent);
                rsa.ImportParameters(parameters);
                return rsa;
            }
        }
    }
}
