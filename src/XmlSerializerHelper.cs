/*
 * Converts objects to and from XML text with XmlSerializer, building a new serializer on each call
 * from the given type or the object's runtime type. Deserialize reads a string, Serialize writes
 * into a StringBuilder, and SerializeToFile writes a file. Both writing methods rethrow any
 * failure as a plain Exception carrying only the inner message.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace CrmConnectionProject
{
    public class XmlSerializerHelper
    {
        /// <summary>
        /// Generic method to Deserialize any given Object Type
        /// </summary>
        public static object Deserialize(string xmlContent, Type objectType)
        {
            var stringReader = new StringReader(xmlContent);
            // The serializer follows objectType rather than the content, so XML whose root element
            // doesn't map to that type makes Deserialize throw InvalidOperationException.
            var serializer = new XmlSerializer(objectType);
            return serializer.Deserialize(stringReader);
        }
        /// <summary>
        /// Generic Method to Serialize Any given Object Type
        /// </summary>
        public static string Serialize(object o)
        {
            try
            {
                // GetType gives the runtime type, so a derived object is written as itself; a null
                // o throws here and is rewrapped below.
                var serializer = new XmlSerializer(o.GetType());
                var sb = new StringBuilder();
                using (var writer = new StringWriter(sb))
                {
                    serializer.Serialize(writer, o);
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                throw new Exception("Error while serializing: " + ex.Message);
            }
        }

        public static void SerializeToFile(object o, string path)
        {
            try
            {
                var serializer = new XmlSerializer(o.GetType());
                // Passing false overwrites any existing file instead of appending to it.
                using (StreamWriter writer = new StreamWriter(path, false))
                {
                    serializer.Serialize(writer, o);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error while serializing: " + ex.Message);
            }
        }
    }
}
