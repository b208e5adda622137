/*
 * Reads an XML file into the given type with XmlSerializer. The file is closed before returning,
 * even when deserialization throws.
 */
using System.IO;
using System.Xml.Serialization;

namespace Workflow.EDA
{
    public class Util
    {
        public static TReturn DeserializeXmlFile<TReturn>(string file)
        {
            var serializer = new XmlSerializer(typeof(TReturn));
            using (var reader = new StreamReader(file))
            {
                return (TReturn)serializer.Deserialize(reader);
            }
        }
    }
}
