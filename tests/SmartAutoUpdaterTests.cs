/*
 * Checks that XmlManager writes an RManager to an XML file and reads the same connection and
 * update settings back. It also checks that reading a file that does not exist gives null rather
 * than an exception, and that the overload without a path returns a Contents object as XML text
 * with one element per property.
 */
using System.IO;
using SmartAutoUpdater;
using Xunit;

namespace Dravalix.Tests
{
    public class SmartAutoUpdaterTests
    {
        [Fact]
        public void RManagerConfigurationRoundTripsThroughXmlManager()
        {
            // A fixed name in the temp folder, so each run overwrites the previous file rather
            // than adding a new one.
            string file = Path.Combine(Path.GetTempPath(), "rmanager-test.xml");
            var config = new RManager
            {
                Connection = new ConnectionConfig
                {
                    UDBServerIP = "127.0.0.1",
                    UDBServerPort = 9001,
                    DRAVALIX_ServerPort = 9002,
                    UdbAccount = new UDBAccount { OdbcName = "dravalix", UDBAccId = "sa", IsEncrypt = false }
                },
                AutoUpdate = new AutoUpdateConfig { UpdateAddress = "http://127.0.0.1/update", UpdateList = "UpdateList.xml" }
            };
            XmlManager.XMLSerialize(file, config, typeof(RManager));

            var back = (RManager)XmlManager.XMLDeserialize(file, typeof(RManager));

            Assert.Equal("127.0.0.1", back.Connection.UDBServerIP);
            Assert.Equal(9001, back.Connection.UDBServerPort);
            Assert.Equal(9002, back.Connection.DRAVALIX_ServerPort);
            Assert.Equal("sa", back.Connection.UdbAccount.UDBAccId);
            Assert.Equal("UpdateList.xml", back.AutoUpdate.UpdateList);
            // A path that was never written comes back as null, so callers test the result instead
            // of catching an exception.
            Assert.Null(XmlManager.XMLDeserialize(file + ".missing", typeof(RManager)));
        }

        [Fact]
        public void ContentsSerializesToXmlText()
        {
            // This overload takes no path and returns the serialized XML as a string.
            string xml = XmlManager.XMLSerialize(new Contents { FileName = "dravalix.loader.exe", Version = "1.2.3" }, typeof(Contents));
            Assert.Contains("<FileName>dravalix.loader.exe</FileName>", xml);
            Assert.Contains("<Version>1.2.3</Version>", xml);
        }
    }
}
