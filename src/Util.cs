/*
 * Converts objects to XML text and back with XmlSerializer, and GetObject reads the form that
 * GetXML writes.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace GalriRa
{
    public static class Util
    {
        /// <summary>
        /// Serializes an object to XML.
        /// </summary>
        public static string GetXML(object obj, bool indent, bool omitNamespaces, bool omitXmlDeclaration)
        {
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace stops the serializer from writing
            // its xsi and xsd declarations.
            if (omitNamespaces)
                namespaces.Add(string.Empty, string.Empty);

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = indent;
            settings.OmitXmlDeclaration = omitXmlDeclaration;
            // No byte order mark is written, so the returned string does not start with one.
            settings.Encoding = new UTF8Encoding(false);

            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, settings))
                {
                    new XmlSerializer(obj.GetType()).Serialize(writer, obj, namespaces);
                }
                // This is read after the writer is disposed, which flushes its output into the
                // stream.
                return settings.Encoding.GetString(stream.ToArray());
            }
        }

        /// <summary>
        /// Deserializes an object from the XML that GetXML writes.
        /// </summary>
        public static T GetObject<T>(string xml)
        {
            using (StringReader reader = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
