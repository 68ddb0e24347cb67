/*
 * Keeps an in-memory list of subscriptions backed by a single XML file whose root is
 * Subscriptions. GetSubscriptionExpiration reloads the file before each lookup. Add checks the
 * signature, replaces any entry with the same product and serial, and writes the whole list back.
 * When the file does not exist, Load leaves the list unchanged, so entries added earlier in this
 * session stay visible.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BRASATEC.Data;
namespace BRASATEC.Application.Licensing
{
    /// <summary>
    /// A simple class used to read/write subscriptions to disk and manage the list of current subscriptions.
    /// </summary>
    class LicenseSubscriptionManager
    {
        string strSubscriptionFile = string.Empty;
        List<LicenseSubscription> lstSubscriptions = new List<LicenseSubscription>();
        public LicenseSubscriptionManager(string strSubFile)
        {
            strSubscriptionFile = strSubFile;
        }
        public DateTime GetSubscriptionExpiration(string strProductID, string strSerial)
        {
            try
            {
                Load();
                // Matching uses ordinal equality. If two entries match, SingleOrDefault throws,
                // and the catch handles that like a missing entry.
                var Subscription = lstSubscriptions.Where(s => s.ProductID == strProductID && s.Serial == strSerial).SingleOrDefault<LicenseSubscription>();
                if (Subscription == null || !Subscription.IsValid)
                    throw new Exception();
                return Subscription.Expiration;
            }
            catch
            {
                // DateTime.MinValue stands for no valid subscription. It also covers read and
                // parse failures, since every exception lands here.
                return DateTime.MinValue;
            }
        }
        public void Add(string strSubscription)
        {
            // Malformed XML throws here and reaches the caller, because Add has no catch.
            LicenseSubscription newsub = LicenseSubscription.FromXmlString(strSubscription);
            if (newsub.IsValid)
            {
                // Removing before adding keeps at most one entry per product and serial, which the
                // lookup's SingleOrDefault relies on.
                lstSubscriptions.RemoveAll(ls => ls.ProductID == newsub.ProductID && ls.Serial == newsub.Serial);
                lstSubscriptions.Add(newsub);
                Save();
                LicenseManagerApp.LogEvent("The following subscription was saved to '{0}':\n{1}", strSubscriptionFile, strSubscription);
            }
            else { LicenseManagerApp.LogEvent("The following subscription is invalid:\n{0}", strSubscription); }
        }
        void Load()
        {
            if (File.Exists(strSubscriptionFile))
            {
                lstSubscriptions.Clear();
                lstSubscriptions.AddRange(XmlSerializer<LicenseSubscription[]>.ReadFromFile(strSubscriptionFile, "Subscriptions"));
            }
        }
        void Save()
        {
            // This call is outside the try, so a failure creating the folder reaches the caller.
            // The path must include a directory part.
            Directory.CreateDirectory(Path.GetDirectoryName(strSubscriptionFile));
            try
            {
                XmlSerializer<LicenseSubscription[]>.WriteToFile(strSubscriptionFile, lstSubscriptions.ToArray(), "Subscriptions");
            }
            catch (Exception ex)
            {
                // A failed write is only logged; the new entry remains in the in-memory list.
                LicenseManagerApp.LogEvent("Writing the file '{0}' failed:\n{1}\n{2}", strSubscriptionFile, ex.Message, ex.Source);
            }
        }
    }
}
