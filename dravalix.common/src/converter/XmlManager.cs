/*
 * Writes objects to XML files or strings and reads them back with XmlSerializer for a
 * caller-supplied type. Each method builds a new serializer per call and logs failures through one
 * shared static logger. Error handling differs: file serialization and both deserializers swallow
 * exceptions, returning nothing or null, while string serialization logs and rethrows. Every
 * method closes the stream it works with in a finally block.
 */
using System;
using System.Text;
using dravalix.datamodel;
using System.Xml.Serialization;
using System.IO;

namespace dravalix.common.converter
{
    public static class XmlManager
    {
        /// <summary>
        /// All methods share this single logger for their error output.
        /// </summary>
        static LogManager log = new LogManager(LogType.Manager);

        /********************************
        XML Serialize
        ********************************/
        public static void XMLSerialize(string filename, object obj, Type objType)
        {
            XmlSerializer serializer = null;
            FileStream stream = null;
            try
            {
                serializer = new XmlSerializer(objType);

                // FileMode.Create overwrites any existing file, so a failure after this point can
                // leave it empty or partially written. The caller gets no signal of failure beyond
                // the log.
                stream = new FileStream(filename, FileMode.Create, FileAccess.Write);
                serializer.Serialize(stream, obj);
            }
            catch (Exception e)
            {
                log.Error(Common.ExtractExceptionMsg(e));
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
        }


        /// <summary>
        /// Serialize an object to XML text.
        /// </summary>
        /// <param name="obj">The object to be serialized</param>
        /// <param name="objType">Object type</param>

        public static string XMLSerialize(object obj, Type objType)
        {
            StreamWriter writer = null;
            XmlSerializer serializer;
            string ret;
            try
            {
                serializer = new XmlSerializer(objType);
                MemoryStream stream = new MemoryStream();
                writer = new StreamWriter(stream);
                serializer.Serialize(writer, obj);
                // GetBuffer returns the whole internal buffer, including unused zero bytes beyond
                // the written length, and invalid byte sequences are replaced rather than
                // throwing.
                ret = new UTF8Encoding(true, false).GetString(stream.GetBuffer());
                // Trimming at the first NUL drops that zero padding. For example, 200 written
                // bytes in a 256-byte buffer leave 56 '\0' characters to cut. An index of -1,
                // meaning no NUL, or 0 leaves the text unchanged.
                int i = ret.IndexOfAny(new char[] { '\0' });
                if (0 < i)
                {
                    ret = ret.Substring(0, i);
                }
            }
            catch (Exception e)
            {
                log.Error(Common.ExtractExceptionMsg(e));
                throw e;
            }
            finally
            {
                // Closing the writer also closes the MemoryStream beneath it.
                if (writer != null)
                    writer.Close();
            }
            return ret;
        }


        /********************************
        XML Deserialize
        ********************************/
        public static object XMLDeserialize(string filename, Type objType)
        {
            XmlSerializer reader = null;
            FileStream stream = null;

            try
            {
                reader = new XmlSerializer(objType);
                stream = new FileStream(filename, FileMode.Open, FileAccess.Read);

                // The finally block still closes the file after this return. A missing file,
                // unreadable content or a type mismatch all yield null.
                return reader.Deserialize(stream);
            }
            catch (Exception e)
            {
                log.Error(Common.ExtractExceptionMsg(e));
                return null;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
        }

        public static object XMLDeserialize(Stream stream, Type objType)
        {
            XmlSerializer reader = null;

            try
            {
                reader = new XmlSerializer(objType);

                return reader.Deserialize(stream);
            }
            catch (Exception e)
            {
                log.Error(Common.ExtractExceptionMsg(e));
                return null;
            }
            finally
            {
                // The caller's stream is closed whether deserialization succeeds or fails, so it
                // cannot be reused after this call.
                if (stream != null)
                    stream.Close();
            }
        }
    }
}
