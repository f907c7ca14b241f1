/*
 * Keeps one XML configuration file in static state and reads or edits values in it. load parses
 * the file into the shared document and remembers its path, and every other method works on that
 * document, so load must succeed first. Values are addressed by an id element anywhere below a
 * path element under configuration. Load and save failures return false and leave the exception
 * text in message, which a later success does not clear.
 */
using System;
using System.Xml;
using System.Net;
using System.Collections;

namespace PELNODEX.Authorizer.Framework.XmlOperator
{
    public static class clsXmlDocument
    {
        /// <summary>
        /// Save or load xml files
        /// </summary>

        /// private attributes
        private static XmlDocument xmlDoc;
        /// <summary>
        /// Path from the last load call; save writes back to this file.
        /// </summary>
        private static string fileName;
        
        /// public attributes
        public static string message;

        public static bool load(string filename)
        {
            fileName = filename;

            xmlDoc = new XmlDocument();
            // With no resolver, external resources that the file references, such as a DTD, are
            // not fetched during Load.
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

        public static string getSingleParam(string path, string id, string def_value)
        {
            string value = def_value;

            try
            {
                // Matches the first id element in document order at any depth below a path element
                // inside configuration; for example, path "server" and id "port" give
                // //configuration//server//port. A missing node is null, so InnerText throws and
                // def_value is kept, and a bad XPath or an unloaded document ends the same way.
                XmlNode node = xmlDoc.SelectSingleNode("//configuration//" + path + "//" + id);
                value = node.InnerText;
            } 
            catch (Exception) 
            {
            }

            return value;
        }

        public static void setSingleParam(string path, string id, string value)
        {
            // There is no try here, so a bad XPath or an unloaded document throws to the caller,
            // while a missing node is silently ignored.
            XmlNode node = xmlDoc.SelectSingleNode("//configuration//" + path + "//" + id);

            if (node != null)
            {
                node.InnerText = value;
                // InnerXml replaces the text set above with value escaped, so it is stored as
                // plain text.
                node.InnerXml = System.Security.SecurityElement.Escape(value);
            }
        }

        public static ArrayList getIps(string region)
        {
            ArrayList ips = new ArrayList();

            try
            {
                XmlNodeList list = xmlDoc.GetElementsByTagName(region);

                // Only the first element named region is used; if there is none, list[0] is null,
                // the cast throws and an empty list is returned.
                XmlNodeList endpoints = ((XmlElement)list[0]).GetElementsByTagName("net_end_point");

                foreach (XmlElement pt in endpoints)
                {
                    string ip_str = pt.GetAttribute("ip");
                    string port_str = pt.GetAttribute("port");

                    // A bad ip or port throws out of the loop, so endpoints parsed before it stay
                    // in the list and later ones are dropped.
                    IPEndPoint ep = new IPEndPoint(IPAddress.Parse(ip_str), int.Parse(port_str));

                    ips.Add(ep);
                }
            }
            catch (Exception)
            {
            }

            return ips;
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
