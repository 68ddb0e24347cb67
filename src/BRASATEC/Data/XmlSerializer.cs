using System.IO;
using System.Text;
using System.Xml;

namespace BRASATEC.Data
{
    /// <summary>
    /// Reads and writes objects of type T as XML text or XML files. Reading and writing must pass
    /// the same default namespace, or the text will not read back.
    /// </summary>
    public static class XmlSerializer<T>
    {
        public static T ReadFromString(string strXml, string strDefaultNamespace)
        {
            using (StringReader reader = new StringReader(strXml))
            {
                return (T)new System.Xml.Serialization.XmlSerializer(typeof(T), strDefaultNamespace).Deserialize(reader);
            }
        }

        public static string WriteToString(T value, string strDefaultNamespace)
        {
            using (StringWriter writer = new StringWriter())
            {
                new System.Xml.Serialization.XmlSerializer(typeof(T), strDefaultNamespace).Serialize(writer, value);
                return writer.ToString();
            }
        }

        public static T ReadFromFile(string strFile, string strDefaultNamespace)
        {
            return ReadFromString(File.ReadAllText(strFile), strDefaultNamespace);
        }

        public static void WriteToFile(string strFile, T value, string strDefaultNamespace)
        {
            using (XmlTextWriter writer = new XmlTextWriter(strFile, Encoding.UTF8))
            {
                writer.Formatting = Formatting.Indented;
                new System.Xml.Serialization.XmlSerializer(typeof(T), strDefaultNamespace).Serialize(writer, value);
            }
        }
    }
}
