/*
 * Converts objects to and from XML text with XmlSerializer, using UTF-8 byte arrays in memory
 * between the strings and the serializer.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Text;

namespace PELNODEX.Authorizer.Framework.XmlOperator
{
    /// <summary>
    /// 回传xml数据格式
    /// </summary>
    public static class clsXmlSerializer
    {
        /// <summary>  
        /// 将一个对象序列化为XML字符串  
        /// </summary>  
        /// <param name="pObject">要序列化的对象</param>  
        /// <returns>序列化产生的XML字符串</returns>  
        public static string SerializeObject(object pObject)
        {
            MemoryStream memoryStream = new MemoryStream();

            // The serializer is built for the runtime type of pObject, so a null object throws
            // here.
            XmlSerializer xs = new XmlSerializer(pObject.GetType());

            XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);

            xs.Serialize(xmlTextWriter, pObject);

            // BaseStream is the same memoryStream passed to the writer; ToArray copies its bytes,
            // which are then decoded as UTF-8.
            memoryStream = (MemoryStream)xmlTextWriter.BaseStream;

            return UTF8ByteArrayToString(memoryStream.ToArray());
        }

        /// <summary>  
        /// 将一个XML字符串反序列化为对象  
        /// </summary>  
        /// <param name="pXmlizedString">XML字符串</param>  
        /// <param name="type">对象的类型</param>  
        /// <returns>反序列化得到的对象</returns>  
        public static object DeserializeObject(string pXmlizedString, Type type)
        {
            XmlSerializer xs = new XmlSerializer(type);

            MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));

            //文件写入流并确定编码方式  
            XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);

            // The serializer reads the UTF-8 bytes straight from the stream. Malformed XML or XML
            // that does not match type throws, and the caller must cast the returned object.
            return xs.Deserialize(memoryStream);
        }


        private static string UTF8ByteArrayToString(Byte[] characters)
        {
            UTF8Encoding encoding = new UTF8Encoding();

            String constructedString = encoding.GetString(characters);

            return (constructedString.TrimStart());
        }


        private static Byte[] StringToUTF8ByteArray(string pXmlString)
        {
            // A default UTF8Encoding adds no byte order mark, so the array holds only the encoded
            // characters.
            UTF8Encoding encoding = new UTF8Encoding();

            Byte[] byteArray = encoding.GetBytes(pXmlString);

            return byteArray;
        }
    }
}
