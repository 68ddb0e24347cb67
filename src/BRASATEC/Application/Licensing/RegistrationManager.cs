using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BRASATEC.Data;

namespace BRASATEC.Application.Licensing
{
    /// <summary>
    /// Keeps the user's details and the registrations granted to this computer, in the data folder.
    /// </summary>
    class RegistrationManager
    {
        string strUserFile = string.Empty;
        string strRegistrationFile = string.Empty;
        List<Registration> lstRegistrations = new List<Registration>();

        public RegistrationManager(string strFolder)
        {
            strUserFile = Path.Combine(strFolder, "UserInfo.xml");
            strRegistrationFile = Path.Combine(strFolder, "Registrations.xml");
            User = new UserInfo();
        }

        public UserInfo User { get; set; }

        /// <summary>
        /// Missing files give empty details and no registrations.
        /// </summary>
        public void Load()
        {
            User = File.Exists(strUserFile) ? XmlSerializer<UserInfo>.ReadFromFile(strUserFile, "") : new UserInfo();
            lstRegistrations.Clear();
            if (File.Exists(strRegistrationFile))
                lstRegistrations.AddRange(XmlSerializer<Registration[]>.ReadFromFile(strRegistrationFile, "Registrations"));
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(strUserFile));
            XmlSerializer<UserInfo>.WriteToFile(strUserFile, User, "");
            XmlSerializer<Registration[]>.WriteToFile(strRegistrationFile, lstRegistrations.ToArray(), "Registrations");
        }

        /// <summary>
        /// Keeps the registration only when its signature is valid; a refusal is logged.
        /// </summary>
        public bool Add(Registration registration)
        {
            if (!registration.IsValid)
            {
                LicenseManagerApp.LogEvent("The following registration is invalid:\n{0}\n{1}", registration.Data, registration.Signature);
                return false;
            }
            lstRegistrations.Add(registration);
            Save();
            LicenseManagerApp.LogEvent("The registration of '{0}' was saved to '{1}'.", registration.Email, strRegistrationFile);
            return true;
        }

        /// <summary>
        /// The date of a valid registration that lists this product and serial, else DateTime.MinValue.
        /// </summary>
        public DateTime GetSerialRegistrationDate(string strProductID, string strSerial)
        {
            foreach (Registration registration in lstRegistrations.Where(r => r.IsValid))
            {
                if (registration.RegisteredSerials.Any(s => s.ProductID == strProductID && s.Serial == strSerial))
                    return registration.Date;
            }
            return DateTime.MinValue;
        }
    }
}
