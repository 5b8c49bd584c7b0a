/*
 * Checks that a key written by one PolicyHandler and imported by another lets each of them read
 * the data-file objects the other encrypted, for both key kinds. A handler holding a different key
 * gets false from DecryptData, never the plain objects. Each key goes to its own GUID-named file
 * in the temp folder, so the tests never share a key file.
 */
using System.IO;
using System.Xml;
using AlteTiaLibrary;
using Xunit;

namespace AlteTia.Tests
{
    public class EncryptionTests
    {
        private const string Objects = "<object><mail><value>anna.berg@tenant-a.example</value></mail></object>";

        private static XmlDocument DataFile()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<xmldata><xmlobjects>" + Objects + "</xmlobjects></xmldata>");
            return doc;
        }

        private static string KeyFile()
        {
            return Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".xml");
        }

        [Fact]
        public void SymmetricKeyEncryptsAndDecryptsTheDataFile()
        {
            string keyFile = KeyFile();
            PolicyHandler export = new PolicyHandler();
            Assert.True(export.generateKey(keyFile, Key.symmetric));
            PolicyHandler import = new PolicyHandler();
            Assert.True(import.importKey(keyFile, Key.symmetric));
            import.Saved = true;
            // Importing again after Saved is set clears Saved, so a key import counts as an
            // unsaved change. A symmetric key file is refused when it is imported as an asymmetric
            // key.
            Assert.True(import.importKey(keyFile, Key.symmetric));
            Assert.False(import.Saved);
            Assert.False(import.importKey(keyFile, Key.asymmetric));

            XmlDocument doc = DataFile();
            export.EncryptData(doc);
            Assert.DoesNotContain("anna.berg", doc.OuterXml);
            Assert.True(import.DecryptData(doc));
            Assert.Equal(Objects, doc.SelectSingleNode("/xmldata/xmlobjects").InnerXml);

            PolicyHandler other = new PolicyHandler();
            other.generateKey(KeyFile(), Key.symmetric);
            XmlDocument second = DataFile();
            export.EncryptData(second);
            // A handler with its own newly generated key cannot read data encrypted with the
            // exporting handler's key.
            Assert.False(other.DecryptData(second));
        }

        [Fact]
        public void AsymmetricKeyEncryptsWithThePublicHalfAndDecryptsOnlyWithThePair()
        {
            string keyFile = KeyFile();
            PolicyHandler import = new PolicyHandler();
            Assert.True(import.generateKey(keyFile, Key.asymmetric));
            // <D> is the private exponent in RSA key XML, so the file holds only the public half
            // while the generating handler keeps the pair. A handler that imported this file can
            // encrypt but not decrypt, as the assertions below check.
            Assert.DoesNotContain("<D>", File.ReadAllText(keyFile));
            PolicyHandler export = new PolicyHandler();
            Assert.True(export.importKey(keyFile, Key.asymmetric));

            XmlDocument doc = DataFile();
            export.EncryptData(doc);
            Assert.DoesNotContain("anna.berg", doc.OuterXml);
            Assert.False(export.DecryptData(doc));
            Assert.True(import.DecryptData(doc));
            Assert.Equal(Objects, doc.SelectSingleNode("/xmldata/xmlobjects").InnerXml);

            PolicyHandler other = new PolicyHandler();
            other.generateKey(KeyFile(), Key.asymmetric);
            XmlDocument second = DataFile();
            export.EncryptData(second);
            Assert.False(other.DecryptData(second));
        }
    }
}
