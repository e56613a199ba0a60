using System;
using System.Globalization;
using System.IO;
using System.Xml;

namespace MiraLin
{
    /// <summary>
    /// A settings file of key/value pairs: one element per key under the root element, the value
    /// as its text. Settings[key] gives the entry; writing a missing key creates it, reading one
    /// throws an exception whose Message is "Node not found". Numbers are stored invariantly.
    /// </summary>
    public class Xmlconfig
    {
        private const string ROOT_NAME = "Settings";
        private readonly XmlDocument doc = new XmlDocument();

        public SettingsList Settings;

        /// <summary>
        /// An existing file is always loaded. A missing one is started empty when create is true
        /// (writers); readers pass false and get the FileNotFoundException.
        /// </summary>
        public Xmlconfig(string filePath, bool create)
        {
            if (File.Exists(filePath) || !create)
            {
                doc.Load(filePath);
            }
            else
            {
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
                doc.AppendChild(doc.CreateElement(ROOT_NAME));
            }
            Settings = new SettingsList(doc);
        }

        public void Save(string filePath)
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(filePath));
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            doc.Save(filePath);
        }

        public class SettingsList
        {
            private readonly XmlDocument doc;

            public SettingsList(XmlDocument document)
            {
                doc = document;
            }

            public Setting this[string key]
            {
                get { return new Setting(doc, key); }
            }
        }

        public class Setting
        {
            private readonly XmlDocument doc;
            private readonly string name;

            public Setting(XmlDocument document, string key)
            {
                doc = document;
                // Keys that are not valid element names are escaped (a space becomes _x0020_).
                name = XmlConvert.EncodeLocalName(key);
            }

            public string Value
            {
                get
                {
                    XmlNode node = doc.DocumentElement[name];
                    if (node == null)
                        throw new Exception("Node not found");
                    return node.InnerText;
                }
                set
                {
                    XmlNode node = doc.DocumentElement[name];
                    if (node == null)
                        node = doc.DocumentElement.AppendChild(doc.CreateElement(name));
                    node.InnerText = value ?? "";
                }
            }

            public int intValue
            {
                get { return int.Parse(Value, CultureInfo.InvariantCulture); }
                set { Value = value.ToString(CultureInfo.InvariantCulture); }
            }

            public long longValue
            {
                get { return long.Parse(Value, CultureInfo.InvariantCulture); }
                set { Value = value.ToString(CultureInfo.InvariantCulture); }
            }

            public float floatValue
            {
                get { return float.Parse(Value, CultureInfo.InvariantCulture); }
                set { Value = value.ToString("R", CultureInfo.InvariantCulture); }
            }

            public bool boolValue
            {
                get { return bool.Parse(Value); }
                set { Value = value.ToString(); }
            }

            public override string ToString()
            {
                return Value;
            }
        }
    }
}
