using System;
using System.Management; // for security ids
using Microsoft.Win32; // registry access

namespace BRASATEC.Application.Licensing
{
    /// <summary>
    /// Return low-level information about the system that is used to create a system identifier for licensing.
    /// </summary>
    static class SystemIdentifiers
    {
        public static string GetVolumeSerial()
        {
            // With no drive given, the C drive is queried.
            return GetVolumeSerial("C");
        }
        public static string GetVolumeSerial(string strDriveLetter)
        {
            // Null or empty input falls back to "C".
            if (strDriveLetter == "" || strDriveLetter == null)
                strDriveLetter = "C";
            // strDriveLetter is just the letter specifying the drive. e.g. If strDriveLetter were "C", the "C:" would be appended for the query.
            ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"" + strDriveLetter + ":\"");
            // Loads the WMI instance; this fails if no logical disk has that letter.
            disk.Get();
            //return the volume serial number
            return disk["VolumeSerialNumber"].ToString();
        }
        public static string GetMACAddress()
        {
            string MACAddress = string.Empty;
            ManagementClass mc = new
                ManagementClass("Win32_NetworkAdapterConfiguration");
            foreach (ManagementObject mo in mc.GetInstances())
            {
                // Only the first IP-enabled adapter in WMI enumeration order counts; with none the
                // result is empty. Colons are stripped, e.g. "00:1A:2B:3C:4D:5E" becomes
                // "001A2B3C4D5E".
                if (MACAddress == string.Empty) // only return MAC Address from first card
                {
                    if ((bool)mo["IPEnabled"] == true)
                        MACAddress = mo["MacAddress"].ToString();
                }
                mo.Dispose();
            }
            return MACAddress.Replace(":","");
        }
        public static string GetCPUId()
        {
            string cpuInfo = string.Empty;
            ManagementClass mc = new ManagementClass("Win32_Processor");
            foreach (ManagementObject mo in mc.GetInstances())
            {
                // Only the first processor's ProcessorId is kept.
                if (cpuInfo == string.Empty)
                {
                    // only return cpuInfo from first CPU
                    cpuInfo = mo.Properties["ProcessorId"].Value.ToString();
                }
            }
            return cpuInfo;
        }
        public static string GetInstallDate()
        {
            // It is also interesting to tie the key to the original OS install,
            // thereby preventing it from operating on reinstalls?
            string registryLocation = "SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion";
            RegistryKey rk = Registry.LocalMachine.OpenSubKey(registryLocation, RegistryKeyPermissionCheck.ReadSubTree);
            // InstallDate holds seconds since the Unix epoch. The resulting DateTime is not
            // converted to local time, and ToString uses the current culture, so the text differs
            // between culture settings.
            int instDate = (int)rk.GetValue("InstallDate");
            DateTime installDate = new DateTime(1970, 1, 1, 0, 0, 0);
            installDate = installDate.AddSeconds((double)instDate);
            return installDate.ToString();
        }
    }
}
