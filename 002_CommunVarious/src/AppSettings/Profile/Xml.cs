using System;
using System.IO;
using System.Xml;

namespace Commun.Various.AppSettings.Profile
{
    /// <summary>
    /// Settings in an XML file: under the root element, one "section" element a section and one
    /// "entry" element an entry, each with its name in a "name" attribute and the value as text.
    /// The file may hold other elements (012 keeps its docking layout in the same file); they are
    /// left as they are.
    /// </summary>
    public class Xml : Profile
    {
        private XmlDocument Load()
        {
            XmlDocument doc = new XmlDocument();
            if (Name != null && File.Exists(Name))
                doc.Load(Name);
            return doc;
        }

        private static XmlElement FindChild(XmlNode parent, string element, string name)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                XmlElement child = node as XmlElement;
                if (child != null && child.Name == element && child.GetAttribute("name") == name)
                    return child;
            }
            return null;
        }

        protected override string ReadEntry(string section, string entry)
        {
            XmlDocument doc = Load();
            if (doc.DocumentElement == null)
                return null;
            XmlElement sectionElement = FindChild(doc.DocumentElement, "section", section);
            XmlElement entryElement = sectionElement == null ? null : FindChild(sectionElement, "entry", entry);
            return entryElement == null ? null : entryElement.InnerText;
        }

        protected override void WriteEntry(string section, string entry, string value)
        {
            XmlDocument doc = Load();
            if (doc.DocumentElement == null)
            {
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
                doc.AppendChild(doc.CreateElement("profile"));
            }
            XmlElement sectionElement = FindChild(doc.DocumentElement, "section", section);
            if (sectionElement == null)
            {
                sectionElement = doc.CreateElement("section");
                sectionElement.SetAttribute("name", section);
                doc.DocumentElement.AppendChild(sectionElement);
            }
            XmlElement entryElement = FindChild(sectionElement, "entry", entry);
            if (entryElement == null)
            {
                entryElement = doc.CreateElement("entry");
                entryElement.SetAttribute("name", entry);
                sectionElement.AppendChild(entryElement);
            }
            entryElement.InnerText = value;
            string strDir = System.IO.Path.GetDirectoryName(Name);
            if (!string.IsNullOrEmpty(strDir))
                Directory.CreateDirectory(strDir);
            doc.Save(Name);
        }
    }
}
