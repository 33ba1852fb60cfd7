using System;
using System.IO;
using System.Xml.Serialization;

namespace Application_Settings
{
    /// <summary>
    /// Saves an object as an XML document and loads it back; the object's type gives the layout.
    /// </summary>
    public static class ObjectXMLSerializer
    {
        /// <summary>
        /// Reads the file as an object of obj's type; null when the file cannot be read.
        /// </summary>
        public static object Load(object obj, string path)
        {
            try
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    return new XmlSerializer(obj.GetType()).Deserialize(stream);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static void Save(object obj, string path)
        {
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                new XmlSerializer(obj.GetType()).Serialize(stream, obj);
            }
        }
    }
}
