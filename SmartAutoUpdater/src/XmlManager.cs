/*
 * Converts objects to and from XML with XmlSerializer, writing to a file, returning a string, or
 * reading from a file or any stream. Each call builds a new serializer for the given type and
 * closes its stream in a finally block. Both deserializers catch every exception and return null,
 * so callers cannot tell a missing file from malformed XML.
 */
using System;
using System.Xml;
using System.IO;

namespace SmartAutoUpdater
{
    public static class XmlManager
    {
      public static void XMLSerialize(string filename, object obj, System.Type objType)
      {
         System.Xml.Serialization.XmlSerializer serializer = null;
         System.IO.FileStream stream = null;
         try
         {
            serializer = new System.Xml.Serialization.XmlSerializer(objType);
            // FileMode.Create truncates any existing file before the object is written.
            stream = new System.IO.FileStream(filename, System.IO.FileMode.Create, 
                                              System.IO.FileAccess.Write);
            serializer.Serialize(stream, obj);
         }
         finally
         {
            if (stream != null)
            {
               stream.Close();
            }
         }
      }

      public static string XMLSerialize(object obj, System.Type objType)
      {
         System.Xml.Serialization.XmlSerializer serializer = null;
         System.IO.StreamWriter stream = null;
         string xmlstring = "";
         try
         {
            serializer = new System.Xml.Serialization.XmlSerializer(objType);
            System.IO.MemoryStream memStream = new System.IO.MemoryStream();
            stream = new System.IO.StreamWriter(memStream);
            serializer.Serialize(stream, obj);
            System.Text.UTF8Encoding enc = new System.Text.UTF8Encoding(true,
                                                                        false);
            // GetBuffer returns the whole backing array, including zero-filled capacity past the
            // written length, so the decoded text can end in NUL characters that the cut below
            // trims.
            xmlstring = enc.GetString(memStream.GetBuffer());
            char[] codigo_corte = { '\0' };
            int pos_corte = xmlstring.IndexOfAny(codigo_corte);
            // IndexOfAny returns -1 when the buffer holds no NUL, which keeps the whole string; a
            // NUL at index 0 is also left uncut.
            if (0 < pos_corte)
               xmlstring = xmlstring.Substring(0, pos_corte);
         }
         catch (System.Exception ex)
         {
            throw ex;
         }
         finally
         {
            if (stream != null)
            {
               stream.Close();
            }
         }
         return xmlstring;
      }

      public static object XMLDeserialize(string filename, System.Type objType)
      {
         System.Xml.Serialization.XmlSerializer serializer = null;
         System.IO.FileStream stream = null;
         try
         {
            serializer = new System.Xml.Serialization.XmlSerializer(objType);
            stream = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            return serializer.Deserialize(stream);
         }
         catch
         {
            // A missing file, a type mismatch or invalid XML all come back as null rather than an
            // exception.
            return null;
         }
         finally
         {
            if (stream != null)
            {
               stream.Close();
            }
         }
      }

      /// <summary>
      /// The caller's stream is closed in the finally block even on success, so it cannot be read
      /// again after this call.
      /// </summary>
      public static object XMLDeserialize(System.IO.Stream stream, System.Type objType)
      {
         System.Xml.Serialization.XmlSerializer serializer = null;
         try
         {
            serializer = new System.Xml.Serialization.XmlSerializer(objType);
            return serializer.Deserialize(stream);
         }
         catch
         {
            return null;
         }
         finally
         {
            if (stream != null)
            {
               stream.Close();
            }
         }
      }
    }

}
