using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace zaldeTra
{
    /// <summary>
    /// Class for serializing classes to xml and deserializing xml back to that class.
    /// <para/>
    /// This class provides the methods:<br/>
    /// Deserializes a xml string to the given Type (deserialize).<br/>
    /// Serializes an object to a xml string (serialize).
    /// </summary>
    public class XmlDeSerializer
    {
        private static readonly ConcurrentDictionary<(Type, string), XmlSerializer> serializerCache =
            new ConcurrentDictionary<(Type, string), XmlSerializer>();

        private static XmlSerializer GetSerializer(Type type, XmlRootAttribute xmlRoot)
        {
            return serializerCache.GetOrAdd((type, xmlRoot?.ElementName),
                                            key => new XmlSerializer(key.Item1, xmlRoot));
        }
        /// <summary>
        /// Serializes an object to xml.
        /// </summary>
        /// <param name="objectToSerialize">Object which will be serialized to xml.</param>
        /// <param name="rootNodeName">Name of the root node. Only need, when root
        ///                            node name should differ from root class name.</param>
        /// <returns>Returns the serialized object of a serializable class as a xml string.</returns>
        public static string Serialize(object objectToSerialize, string rootNodeName = null)
        {
            // A null object gives an empty string rather than an exception.
            string result = "";

            if (objectToSerialize is not null)
            {
                XmlRootAttribute xmlRoot = string.IsNullOrWhiteSpace(rootNodeName) 
                                         ? null 
                                         : new XmlRootAttribute(rootNodeName);

                // The single empty namespace entry stops the serializer from adding xmlns:xsi and
                // xmlns:xsd attributes to the root.
                XmlSerializerNamespaces xmlNamespaces = new XmlSerializerNamespaces
                    (new[]
                        {
                            XmlQualifiedName.Empty
                        }
                    );

                XmlSerializer xmlSerializer = GetSerializer(objectToSerialize.GetType(), xmlRoot);
                XmlWriterSettings xmlSettings = new XmlWriterSettings
                {
                    Encoding = Encoding.UTF8,
                    Indent = true,
                    OmitXmlDeclaration = true
                };

                using (StringWriter stringWriter = new StringWriter())
                {
                    using (XmlWriter xmlWriter = XmlWriter.Create(stringWriter, xmlSettings))
                    {
                        xmlSerializer.Serialize(xmlWriter, objectToSerialize, xmlNamespaces);
                        // The text is read inside the XmlWriter's using block, before the writer
                        // is disposed.
                        result = stringWriter.ToString();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Deserializes the given xml object.
        /// </summary>
        /// <param name="xmlString">Xml to deserialize.</param>
        /// <param name="type">Type to deserialize to.</param>
        /// <param name="rootNodeName">Name of the root node. Only need, when root node name
        ///                            should differ from root class name.</param>
        public static object Deserialize(string xmlString, Type type, string rootNodeName = null)
        {
            object result = null;

            // A blank input, a parse failure or a type mismatch all give null, because exceptions
            // are swallowed below.
            if (!string.IsNullOrWhiteSpace(xmlString))
            {
                XmlRootAttribute xmlRoot = string.IsNullOrWhiteSpace(rootNodeName)
                                         ? null
                                         : new XmlRootAttribute(rootNodeName);

                // The serializer is constructed outside the try, so a type that cannot be
                // serialized still throws.
                XmlSerializer xmlSerializer = GetSerializer(type, xmlRoot);

                try
                {
                    using (StringReader stringReader = new StringReader(xmlString))
                    {
                        result = xmlSerializer.Deserialize(stringReader);
                    }
                }
                catch { }
            }

            return result;
        }
    }
}
