// Stand-in for the host's serializer (Evritra.Modern.CoreTypes.Utilities): XML through
// XmlSerializer, written on one line without a declaration or namespaces.
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Evritra.Modern.CoreTypes.Utilities
{
    public static class Serializer
    {
        public static string Serialize<T>(T value)
        {
            var text = new StringWriter();
            using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                new XmlSerializer(typeof(T)).Serialize(writer, value, new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty }));
            }
            return text.ToString();
        }

        public static T Deserialize<T>(string xml)
        {
            return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
        }
    }
}
