/*
 * Converts objects to bytes with BinaryFormatter and to XML text with XmlSerializer, and back
 * again. Output of Serializuj is read by Deserializuj, and text from SerializujDoXML is read by
 * DeserializujXML. Each call replaces the shared static stream and formatter with new instances.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO.Compression;
using System.Xml.Serialization;

namespace Model.UchwalyWPF
{
    public static class SerializatorUstawieniaWydrukuUchwaly
    {
        private static MemoryStream _memoryStream;
        private static BinaryFormatter _binaryFormatter;

        public static byte[] Serializuj(object objektDoSerializacji)
        {
            _memoryStream = new MemoryStream();
            _binaryFormatter = new BinaryFormatter();
            _binaryFormatter.Serialize(_memoryStream, objektDoSerializacji);
            return _memoryStream.ToArray();
        }

        public static T Deserializuj<T>(byte[] dane)
        {
            _memoryStream = new MemoryStream(dane);
            _binaryFormatter = new BinaryFormatter();
            // The cast to T throws InvalidCastException when the bytes hold an object of another
            // type.
            return (T)_binaryFormatter.Deserialize(_memoryStream);
        }

        public static StringBuilder SerializujDoXML(object objektDoSerializacji)
        {
            // Uses the runtime type of the argument, so calling GetType on a null argument throws
            // NullReferenceException.
            XmlSerializer mySerializer = new  XmlSerializer(objektDoSerializacji.GetType());
            StringWriter myWriter = new StringWriter();
            mySerializer.Serialize(myWriter, objektDoSerializacji);
            return myWriter.GetStringBuilder();
        }

       public static T DeserializujXML<T>(String dane)
        {
            // The serializer is built from T, so the text must describe a T rather than a subtype
            // written by SerializujDoXML.
            XmlSerializer mySerializer = new XmlSerializer(typeof(T));
            StringReader myReader = new StringReader(dane);
            return (T)mySerializer.Deserialize(myReader);
        }
    }
}
