/*
 * Holds one XML configuration file in its own static state, separate from clsXmlDocument, and
 * edits values before writing the file back. load parses the file and records its path, and
 * setSingleParam, save and saveAs all need that document, so load must succeed first. Load and
 * save failures return false with the exception text in message, which no later success clears.
 */
using System;
using System.Xml;

namespace PELNODEX.Authorizer.Framework.XmlOperator
{
    public static class clsXmlWriter
    {
        /// <summary>
        /// Write or load xml files
        /// </summary>

        /// private attributes
        private static XmlDocument xmlDoc;
        private static string fileName;

        /// public attributes
        public static string message;

        public static bool load(string filename)
        {
            fileName = filename;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;

            try
            {
                xmlDoc.Load(fileName);
            }
            catch (Exception e)
            {
                message = e.Message;
                return false;
            }

            return true;
        }

        public static void setSingleParam(string path, string id, string value)
        {
            // Matches the first id element below a path element inside configuration. This is
            // outside any try, so a bad path or an unloaded document throws, while a missing node
            // leaves the document unchanged.
            XmlNode node = xmlDoc.SelectSingleNode("//configuration//" + path + "//" + id);

            if (node != null)
            {
                node.InnerText = value;
                // InnerXml replaces the text set above with value escaped, so it is stored as
                // plain text.
                node.InnerXml = System.Security.SecurityElement.Escape(value);
            }
        }

        public static bool save()
        {
            try
            {
                xmlDoc.Save(fileName);
            }
            catch (Exception e)
            {
                message = e.Message;
                return false;
            }

            return true;
        }

        public static bool saveAs(string filename)
        {
            try
            {
                xmlDoc.Save(filename);
            }
            catch (Exception e)
            {
                message = e.Message;
                return false;
            }

            return true;
        }
    }
}
