/*
 * LicensingServicesLocations is an XML-serializable record of four licensing service addresses.
 * LicensingServicesLocator fetches one proxy document over HTTP on every property read,
 * deserializes it and returns a single field. Reading all four properties therefore makes four
 * separate requests, and each read can return a different result if the document changes. Every
 * failure, whether network, HTTP status or parsing, is rethrown as a plain Exception. That
 * exception carries a connection message followed by the original message, so callers can only
 * tell failures apart by text. Nothing is cached between reads.
 */
using System;
using System.IO;
using System.Net;
using BRASATEC.Data;

namespace BRASATEC.Application.Licensing
{
    /// <summary>
    /// An XML-serializable class that contains the locations of the licensing services.
    /// </summary>
    public class LicensingServicesLocations
    {
        public string RegistrationService { get; set; }
        public string SubscriptionService { get; set; }
        public string VerificationService { get; set; }
        public string ManualRegistrationPage { get; set; }
        internal string ToXmlString()
        {
            // The empty string is passed as the namespace argument, matching the one the locator
            // uses when reading.
            return XmlSerializer<LicensingServicesLocations>.WriteToString(this, "");
        }
    }

    /// <summary>
    /// Locate the licensing servers, given the URL to a proxy to said locations
    /// </summary>
    class LicensingServicesLocator
    {
        /// <summary>
        /// The single address shared by all four getters; changing it redirects every service
        /// lookup.
        /// </summary>
        static readonly string strProxyURL = "http://licensing.example/licensingserver.xml";
        public static string RegistrationService
        {
            get
            {
                string strRetVal = string.Empty;
                HttpWebResponse wp = null;
                try
                {
                    // GetResponse throws WebException for HTTP error statuses as well as for
                    // connection failures, so both go through the catch below.
                    wp = (HttpWebResponse)HttpWebRequest.Create(LicensingServicesLocator.strProxyURL).GetResponse();
                    using (var reader = new StreamReader(wp.GetResponseStream()))
                    {
                        // strRetVal starts empty, but on success it is overwritten with whatever
                        // the document holds for this element.
                        strRetVal = XmlSerializer<LicensingServicesLocations>.ReadFromString(reader.ReadToEnd(), "").RegistrationService;
                    }
                }
                catch (Exception ex)
                {
                    // The new exception keeps only the original message text, not its type or
                    // inner exception.
                    throw new Exception(string.Format("A connection could not be established to the licensing server.  Please make sure the computer is connected to the Internet and try again.  If this message persists, please contact Brightfield Labs.\n\nError message: {0}", ex.Message));
                }
                finally
                {
                    // wp is still null if GetResponse itself threw; otherwise the response is
                    // closed even when reading or parsing fails.
                    if (wp != null)
                        wp.Close();
                }
                return strRetVal;
            }
        }
        /// <summary>
        /// Same fetch, parse and wrap sequence as RegistrationService, returning the
        /// SubscriptionService element. A change to fetching or error handling has to be repeated
        /// in all four getters.
        /// </summary>
        public static string SubscriptionService
        {
            get
            {
                string strRetVal = string.Empty;
                HttpWebResponse wp = null;
                try
                {
                    wp = (HttpWebResponse)HttpWebRequest.Create(LicensingServicesLocator.strProxyURL).GetResponse();
                    using (var reader = new StreamReader(wp.GetResponseStream()))
                    {
                        strRetVal = XmlSerializer<LicensingServicesLocations>.ReadFromString(reader.ReadToEnd(), "").SubscriptionService;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("A connection could not be established to the licensing server.  Please make sure the computer is connected to the Internet and try again.  If this message persists, please contact Brightfield Labs.\n\nError message: {0}", ex.Message));
                }
                finally
                {
                    if (wp != null)
                        wp.Close();
                }
                return strRetVal;
            }
        }
        /// <summary>
        /// Same sequence again, returning the VerificationService element, with a full request on
        /// each read.
        /// </summary>
        public static string VerificationService
        {
            get
            {
                string strRetVal = string.Empty;
                HttpWebResponse wp = null;
                try
                {
                    wp = (HttpWebResponse)HttpWebRequest.Create(LicensingServicesLocator.strProxyURL).GetResponse();
                    using (var reader = new StreamReader(wp.GetResponseStream()))
                    {
                        strRetVal = XmlSerializer<LicensingServicesLocations>.ReadFromString(reader.ReadToEnd(), "").VerificationService;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("A connection could not be established to the licensing server.  Please make sure the computer is connected to the Internet and try again.  If this message persists, please contact Brightfield Labs.\n\nError message: {0}", ex.Message));
                }
                finally
                {
                    if (wp != null)
                        wp.Close();
                }
                return strRetVal;
            }
        }
        /// <summary>
        /// Same sequence, returning the ManualRegistrationPage element. Failures produce the same
        /// connection message as the other three getters.
        /// </summary>
        public static string ManualRegistrationPage
        {
            get
            {
                string strRetVal = string.Empty;
                HttpWebResponse wp = null;
                try
                {
                    wp = (HttpWebResponse)HttpWebRequest.Create(LicensingServicesLocator.strProxyURL).GetResponse();
                    using (var reader = new StreamReader(wp.GetResponseStream()))
                    {
                        strRetVal = XmlSerializer<LicensingServicesLocations>.ReadFromString(reader.ReadToEnd(), "").ManualRegistrationPage;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("A connection could not be established to the licensing server.  Please make sure the computer is connected to the Internet and try again.  If this message persists, please contact Brightfield Labs.\n\nError message: {0}", ex.Message));
                }
                finally
                {
                    if (wp != null)
                        wp.Close();
                }
                return strRetVal;
            }
        }
    }
}
