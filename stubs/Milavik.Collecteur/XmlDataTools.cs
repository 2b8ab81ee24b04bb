/*
 * Stand-in for the maker's Milavik.Collecteur library, which is not to be had: reads the XML
 * files of the MOP station's share. A missing or broken file gives null, never an exception.
 */
using System;
using System.IO;
using System.Xml;

namespace Milavik.Collecteur
{
    public static class XmlDataTools
    {
        // Contexte de lecture des fichiers de l'IHMP, sans effet ici
        public const string ContexteIhmpWin = "IhmpWin";

        public static void LoadFile(string path, out XmlDocument doc, object options)
        {
            doc = new XmlDocument();
            // Lu par un flux : XmlDocument.Load(string) prendrait un chemin \\ADDR\... pour une URI
            try
            {
                using (FileStream fs = File.OpenRead(path))
                    doc.Load(fs);
            }
            catch (Exception)
            {
                doc = null;
            }
        }

        public static string ReadNodeTextValue(string path, string xpath, object options, string contexte)
        {
            XmlDocument doc;
            LoadFile(path, out doc, options);
            XmlNode node = doc != null ? doc.SelectSingleNode(xpath) : null;
            return node != null ? node.InnerText : null;
        }
    }
}
