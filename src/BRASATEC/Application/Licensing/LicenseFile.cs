/*
 * Stores a set of licences as one XML file: Save writes a License array and Load reads it back
 * into a list. Both build the serializer with the same type and default namespace, so a file from
 * Save matches what Load expects. Neither method throws; failures are logged through
 * LicenseManagerApp.LogEvent.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace BRASATEC.Application.Licensing
{
    static class LicenseFile
    {
        public static IEnumerable<License> Load(string strFile) {
            List<License> lic = new List<License>();
            try
            {
                if (File.Exists(strFile))
                {
                    XmlSerializer ser = new XmlSerializer(typeof(License[]), "Licenses");
                    // The reader is closed even when the read fails, so the file can be saved again.
                    using (XmlTextReader xr = new XmlTextReader(strFile))
                    {
                        xr.DtdProcessing = DtdProcessing.Prohibit;
                        lic.AddRange((License[])ser.Deserialize(xr));
                    }
                }
            } catch(Exception ex) {
                // A partial read yields no licences at all rather than some of them.
                lic.Clear();
                LicenseManagerApp.LogEvent("Reading the file '{0}' failed:\n{1}\n{2}", strFile, ex.Message, ex.Source);
            }
            // A file that does not exist gives an empty list.
            return lic;
        }

        public static void Save(string strFile, License[] aoLicenses) {
            try {
                // The folder is created first so the writer can open a path whose folder does not
                // exist yet.
                Directory.CreateDirectory(Path.GetDirectoryName(strFile));
                XmlSerializer ser = new XmlSerializer(typeof(License[]), "Licenses");
                XmlTextWriter xw = new XmlTextWriter(strFile, System.Text.Encoding.UTF8);
                xw.Formatting = System.Xml.Formatting.Indented;
                ser.Serialize(xw, aoLicenses);
                xw.Close();
            } catch(Exception ex) {
                LicenseManagerApp.LogEvent("Writing the file '{0}' failed:\n{1}\n{2}", strFile, ex.Message, ex.Source);
            }
        }
    }
}
