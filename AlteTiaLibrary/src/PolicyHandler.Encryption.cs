/*
 * Keeps encryption settings and a machine-protected key inside the policy XML, and uses that key
 * to encrypt or decrypt XML documents and files through CryptoHelp. getNodeEncryption finds or
 * creates the encryption element. Its enabled and key attributes hold the flag and the key type.
 * Its inner text holds the key XML, protected with DPAPI at machine scope and Base64 encoded.
 * importKey and generateKey write that text; the four encrypt and decrypt methods unprotect it and
 * branch on its root element, RSAKeyValue or RijndaelManagedKey. Most failures are logged and
 * counted in DataFileHandler.iErrors instead of reaching the caller, and setters that change a
 * value set Saved to false.
 */
namespace AlteTiaLibrary
{
    using System;
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Collections.Generic;
    using System.Security.Cryptography;
    using Ionic.Zip;
    using System.Windows.Forms;

    public partial class PolicyHandler
    {
        private List<FileInfo> allFilesInFolder { get; set; }

        /// <summary>
        /// Returns the encryption element under the policy root, appending an empty one to rootNode
        /// when the XPath finds none, so callers normally get a non-null node. getNodeTransfer is
        /// called first with its result discarded, so only its effect on the document matters
        /// before the new element is appended. Creating the element here does not touch Saved. If
        /// anything throws, the error is logged and counted, and whatever was assigned so far,
        /// possibly null, is returned.
        /// </summary>
        public XmlNode getNodeEncryption()
        {
            XmlNode ndEncryption = null;
            string xpath = @"/xmlpolicy/encryption";

            try
            {
                ndEncryption = xmlDoc.SelectSingleNode(xpath);

                if (ndEncryption == null)
                {
                    getNodeTransfer();
                    ndEncryption = xmlDoc.CreateElement(@"encryption");
                    rootNode.AppendChild(ndEncryption);
                }

            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15083, "PolicyHandler->getNodeEncryption", @"Error reading encryption node.", ex);
                DataFileHandler.iErrors++;
            }
            return ndEncryption;
        }

        /// <summary>
        /// True only when the enabled attribute exists and reads true in any letter case. An
        /// element without attributes gives false without logging. An element that has attributes
        /// but no enabled attribute (for example only key) makes the indexer return null, so
        /// reading Value throws; the catch then logs error 15086 before false is returned.
        /// </summary>
        public bool Encryption
        {
            get
            {
                bool enryptionEnabled = false;
                string enabled = "";

                try
                {
                    XmlNode nEncryption = getNodeEncryption();

                    if (nEncryption != null)
                    {
                        if (nEncryption.Attributes.Count > 0)
                        {
                            enabled = nEncryption.Attributes["enabled"].Value;
                            if (enabled.ToLower().Equals(@"true"))
                            {
                                enryptionEnabled = true;
                            }
                            else
                            {
                                enryptionEnabled = false;
                            }
                        }
                        else
                        {
                            enryptionEnabled = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15086, "PolicyHandler->Encryption->get", @"Error reading encryption.", ex);
                    DataFileHandler.iErrors++;
                }

                return enryptionEnabled;
            }
            set
            {
                // bool.ToString gives True or False with a capital letter. The comparison below is
                // case-sensitive, so a stored true is seen as different from True and is
                // rewritten, which also marks the policy unsaved.
                string encryptionEnabled = value.ToString();
                string enabled = "";
                try
                {
                    XmlNode nEncryption = getNodeEncryption();

                    if (nEncryption != null)
                    {
                        try
                        {
                            // A missing enabled attribute throws here and is logged as error
                            // 15084; enabled then stays empty, so the attribute is created below.
                            enabled = nEncryption.Attributes["enabled"].Value;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15084, "PolicyHandler->Encryption->set", @"Error reading encryption.", ex);
                            DataFileHandler.iErrors++;
                        }

                        if (!encryptionEnabled.Equals(enabled))
                        {
                            Saved = false;
                            XmlAttribute attrEncryption = xmlDoc.CreateAttribute(@"enabled");
                            attrEncryption.Value = encryptionEnabled.ToString();
                            // Appending an attribute whose name is already present replaces the
                            // old one in the collection, so the element keeps a single enabled
                            // attribute.
                            nEncryption.Attributes.Append(attrEncryption);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15085, "PolicyHandler->Encryption->set", @"Error setting encryption.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }

        /// <summary>
        /// Holds the key type name written by importKey and generateKey (the Key value as text),
        /// not the key material, which lives in the element's inner text. The encrypt and decrypt
        /// methods only use it to check that some key was set up.
        /// </summary>
        public string EncryptionKey
        {
            get
            {
                string encryptionKey = "";

                try
                {
                    XmlNode nEncryption = getNodeEncryption();

                    if (nEncryption != null)
                    {
                        // A missing key attribute makes the indexer return null and Value throw;
                        // the catch logs error 15089 and the empty string is returned, which the
                        // encrypt and decrypt methods treat as no key.
                        encryptionKey = nEncryption.Attributes["key"].Value;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15089, "PolicyHandler->EncryptionKey->get", @"Error reading encryption key.", ex);
                    DataFileHandler.iErrors++;
                }

                return encryptionKey;
            }
            set
            {
                // A null value throws here, before the try, and reaches the caller.
                string encryptionKey = value.ToString();
                string key = "";
                try
                {
                    XmlNode nEncryption = getNodeEncryption();

                    if (nEncryption != null)
                    {
                        try
                        {
                            // Unlike the enabled setter, a missing key attribute is ignored
                            // without logging. key stays empty, so the attribute is created below
                            // unless the new value is empty too; for example setting an empty
                            // string on an element without the attribute writes nothing.
                            key = nEncryption.Attributes["key"].Value;
                        }
                        catch (Exception)
                        {
                        }

                        if (!encryptionKey.Equals(key))
                        {
                            Saved = false;
                            XmlAttribute attrKey = xmlDoc.CreateAttribute(@"key");
                            attrKey.Value = encryptionKey.ToString();
                            nEncryption.Attributes.Append(attrKey);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15088, "PolicyHandler->EncryptionKey->set", @"Error setting encryption key.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }

        /// <summary>
        /// Encrypts content of Doc through CryptoHelp, which receives the document itself and the
        /// element name xmlobjects, so the result stays in Doc. The key XML is recovered from the
        /// protected inner text and its root element picks the method. RSAKeyValue goes to
        /// CryptoHelp.EncryptAsym with the key name rsaKey, the same name DecryptData and
        /// DecryptFile pass to CryptoHelp.DecryptAsym. RijndaelManagedKey goes to
        /// CryptoHelp.EncryptSym. Nothing is returned, so a failure shows only in the log and in
        /// DataFileHandler.iErrors.
        /// </summary>
        public void EncryptData(XmlDocument Doc)
        {
            try
            {
                // EncryptionKey only tells whether a key type was recorded; the key itself is read
                // from the element text below.
                if (!string.IsNullOrEmpty(EncryptionKey))
                {
                    XmlDocument doc = new XmlDocument();
                    XmlNode node = getNodeEncryption();

                    string key = String.Empty;
                    if (node != null)
                    {
                        // DPAPI with LocalMachine scope: the blob unprotects only on the machine
                        // that protected it, for any account there. Text that is not Base64 or was
                        // not protected on this machine throws and ends in the outer catch.
                        key = Encoding.UTF8.GetString(System.Security.Cryptography.ProtectedData.Unprotect(Convert.FromBase64String(node.InnerXml), null, DataProtectionScope.LocalMachine));
                    }

                    // FirstChild must be the root element. A key text starting with an XML
                    // declaration or comment would match neither branch, and the method would
                    // return without encrypting or logging.
                    doc.LoadXml(key);
                    if (doc.FirstChild.Name.Equals(@"RSAKeyValue"))
                    {
                        try
                        {
                            // The key imported by FromXmlString replaces the one the constructor
                            // sets up, so the stored XML decides the key actually used. A
                            // public-only key, as generateKey writes to its key file, is enough
                            // for encrypting.
                            RSACryptoServiceProvider provider = new RSACryptoServiceProvider(4096);
                            provider.FromXmlString(key);
                            CryptoHelp.EncryptAsym(Doc, "xmlobjects", "AlteTia", provider, "rsaKey");
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15738, "PolicyHandler->EncryptData", @"Cannot encrypt asymmetric data.", ex);
                            DataFileHandler.iErrors++;
                        }
                    }

                    if (doc.FirstChild.Name.Equals(@"RijndaelManagedKey"))
                    {
                        // GetSessionKey runs outside the inner try. A key text it cannot turn into
                        // a RijndaelManaged instance is therefore logged by the outer catch as
                        // error 15092.
                        RijndaelManaged sessionKey = CryptoHelp.GetSessionKey(key);
                        try
                        {
                            CryptoHelp.EncryptSym(Doc, "xmlobjects", sessionKey);
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15090, "PolicyHandler->EncryptData", @"Cannot encrypt symmetric data.", ex);
                            DataFileHandler.iErrors++;
                        }

                        if (sessionKey != null)
                        {
                            // Clear releases the session key object once encryption has been
                            // attempted, whether it succeeded or not; an exception from
                            // GetSessionKey skips this.
                            sessionKey.Clear();
                        }
                    }
                }
                else
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15091, "PolicyHandler->EncryptData", @"No key found.");
                    DataFileHandler.iErrors++;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15092, "PolicyHandler->EncryptData", @"Cannot encrypt data.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        /// Reverses EncryptData on Doc with the same stored key and branch choice, and returns true
        /// only when the chosen CryptoHelp call finished without throwing. A missing key type, a
        /// key that cannot be unprotected or loaded, or a root element matching neither branch all
        /// give false.
        /// </summary>
        public bool DecryptData(XmlDocument Doc)
        {
            bool bReturn = false;

            try
            {
                if (!string.IsNullOrEmpty(EncryptionKey))
                {
                    XmlDocument doc = new XmlDocument();
                    XmlNode node = getNodeEncryption();

                    string key = String.Empty;
                    if (node != null)
                    {
                        key = Encoding.UTF8.GetString(System.Security.Cryptography.ProtectedData.Unprotect(Convert.FromBase64String(node.InnerXml), null, DataProtectionScope.LocalMachine));
                    }

                    doc.LoadXml(key);
                    if (doc.FirstChild.Name.Equals(@"RSAKeyValue"))
                    {
                        try
                        {
                            // Decrypting requires the private part of the key pair, which
                            // generateKey keeps in the protected text; a key imported from a
                            // public-only file loads here but lacks that part.
                            RSACryptoServiceProvider provider = new RSACryptoServiceProvider(4096);
                            provider.FromXmlString(key);
                            CryptoHelp.DecryptAsym(Doc, provider, "rsaKey");

                            bReturn = true;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15093, "PolicyHandler->DecryptData->Asym", @"Cannot decrypt asymmetric data.", ex);
                            DataFileHandler.iErrors++;
                            bReturn = false;
                        }
                    }

                    if (doc.FirstChild.Name.Equals(@"RijndaelManagedKey"))
                    {
                        // As in EncryptData, a failure of GetSessionKey is caught by the outer
                        // catch, here as error 15096, and gives false.
                        RijndaelManaged sessionKey = CryptoHelp.GetSessionKey(key);

                        try
                        {
                            CryptoHelp.DecryptSym(Doc, sessionKey);
                            bReturn = true;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15094, "PolicyHandler->DecryptData ->Sym", @"Cannot decrypt symmetric data.", ex);
                            DataFileHandler.iErrors++;
                            bReturn = false;
                        }
                        if (sessionKey != null)
                        {
                            sessionKey.Clear();
                        }
                    }
                }
                else
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15095, "PolicyHandler->DecryptData", @"No key found.");
                    DataFileHandler.iErrors++;
                    bReturn = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15096, "PolicyHandler->DecryptData", @"Cannot decrypt data.", ex);
                DataFileHandler.iErrors++;
                bReturn = false;
            }

            return bReturn;
        }

        /// <summary>
        /// Encrypts the file in the input and packs it into a zip archive.
        /// </summary>
        /// <param name="sInputFilename">The file name of the clear text file to encrypt.</param>
        /// <param name="sOutputFilename">The file name of the archive that will be produced.</param>
        private void EncryptFile(string sInputFilename, string sOutputFilename)
        {
            // The archive depends on the key type. With an RSA key it holds the data encrypted
            // with a fresh session key, plus that session key encrypted with RSA, as a .dat and a
            // .key entry. With a Rijndael key it holds only the .dat entry, encrypted with the
            // stored key. An encryption failure inside a branch is logged, rethrown and logged
            // again by the outer catch, adding two errors.
            try
            {
                if (File.Exists(sInputFilename))
                {
                    if (!string.IsNullOrEmpty(EncryptionKey))
                    {
                        XmlDocument doc = new XmlDocument();
                        XmlNode node = getNodeEncryption();

                        string key = string.Empty;
                        if (node != null)
                        {
                            key = Encoding.UTF8.GetString(System.Security.Cryptography.ProtectedData.Unprotect(Convert.FromBase64String(node.InnerXml), null, DataProtectionScope.LocalMachine));
                        }

                        doc.LoadXml(key);
                        if (doc.FirstChild.Name.Equals(@"RSAKeyValue"))
                        {
                            try
                            {
                                // GetTempFileName creates an empty file in the temp folder and
                                // returns its path. Both files are overwritten below and deleted
                                // once the archive is written.
                                string strData = Path.GetTempFileName();
                                string strKey = Path.GetTempFileName();

                                // A new session key is made for each file, so every archive
                                // carries its own key and the RSA key only protects that session
                                // key.
                                string SessionKey = CryptoHelp.CreateSessionKeyString();

                                //create temp file and save session key inside
                                XmlDocument xmlDocRijndaelManagedKey = new XmlDocument();
                                // The session key text is loaded into its own document so
                                // CryptoHelp.EncryptAsym can encrypt its RijndaelManagedKey
                                // element with the RSA key, the same way EncryptData handles the
                                // xmlobjects element.
                                xmlDocRijndaelManagedKey.LoadXml(SessionKey);

                                CryptoProgressCallBack pcb = ProgressCallBackEncrypt;
                                // The data is encrypted with the session key text before the RSA
                                // step; the callback keeps the message loop running while
                                // CryptoHelp works.
                                CryptoHelp.EncryptFile(sInputFilename, strData, SessionKey, pcb);

                                RSACryptoServiceProvider RSAprovider = new RSACryptoServiceProvider(4096);
                                RSAprovider.FromXmlString(key);
                                CryptoHelp.EncryptAsym(xmlDocRijndaelManagedKey, "RijndaelManagedKey", "AlteTia", RSAprovider, "rsaKey");
                                RSAprovider = null;

                                // The encrypted key document goes to the second temp file, which
                                // becomes the .key entry. DecryptFile later reads such a file
                                // through its sKeyFilename parameter and decrypts it with the
                                // private RSA key.
                                xmlDocRijndaelManagedKey.Save(strKey);

                                try
                                {
                                    using (ZipFile zip = new ZipFile())
                                    {
                                        // An empty directory path puts the entry at the archive
                                        // root. Its name is the temp file's name with .tmp
                                        // replaced by .dat, for example tmpA1B2.tmp becomes
                                        // tmpA1B2.dat, so the two entries differ in the part
                                        // GetTempFileName chose and in their extension.
                                        ZipEntry zipEntry = zip.AddFile(strData, "");
                                        zipEntry.FileName = zipEntry.FileName.Replace(".tmp", ".dat");
                                        ZipEntry zipEntryKeyFile = zip.AddFile(strKey, "");
                                        zipEntryKeyFile.FileName = zipEntryKeyFile.FileName.Replace(".tmp", ".key");
                                        zip.Save(sOutputFilename);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A zip failure is logged but not rethrown, so the temp files
                                    // below are still deleted and the caller sees only the logged
                                    // error.
                                    Logger.Log(LogEintragTyp.Error, threadID, 15475, "PolicyHandler->packen", @"Error zipping the file.", ex);
                                    DataFileHandler.iErrors++;
                                }

                                try
                                {
                                    // Deletion failures are ignored; leftover files of this kind
                                    // are among those deleteTempDataFiles removes.
                                    if (File.Exists(strData))
                                    {
                                        File.Delete(strData);
                                    }
                                }
                                catch (Exception) { }
                                try
                                {
                                    if (File.Exists(strKey))
                                    {
                                        File.Delete(strKey);
                                    }
                                }
                                catch (Exception) { }

                                strData = null;
                                strKey = null;
                                SessionKey = null;
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 15554, "PolicyHandler->EncryptFile->Asym", @"Key file corrupt.", ex);
                                DataFileHandler.iErrors++;
                                // Rethrowing skips the temp file deletion below the zip step and
                                // sends the exception to the outer catch, which logs error 15556
                                // and counts a second error.
                                throw;
                            }
                        }

                        // With a symmetric key the stored key text itself encrypts the file, so
                        // the archive has no .key entry and the receiver must already hold the
                        // same key.
                        if (doc.FirstChild.Name.Equals(@"RijndaelManagedKey"))
                        {
                            string strData = Path.GetTempFileName();

                            try
                            {
                                CryptoProgressCallBack pcb = ProgressCallBackEncrypt;
                                CryptoHelp.EncryptFile(sInputFilename, strData, key, pcb);
                                try
                                {
                                    using (ZipFile zip = new ZipFile())
                                    {
                                        ZipEntry zipEntry = zip.AddFile(strData, "");
                                        zipEntry.FileName = zipEntry.FileName.Replace(".tmp", ".dat");
                                        zip.Save(sOutputFilename);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 15475, "PolicyHandler->packen", @"Error zipping the file.", ex);
                                    DataFileHandler.iErrors++;
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 15555, "PolicyHandler->EncryptFile->Sym", @"Key file corrupt.", ex);
                                DataFileHandler.iErrors++;
                                // As in the RSA branch, rethrowing skips the deletion below and
                                // the outer catch counts a second error.
                                throw;
                            }

                            try
                            {
                                if (File.Exists(strData))
                                {
                                    File.Delete(strData);
                                }
                            }
                            catch (Exception) { }

                            strData = null;
                        }

                        doc = null;
                        key = null;
                    }
                    else
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 15091, "PolicyHandler->EncryptData", @"No key found.");
                        DataFileHandler.iErrors++;
                    }
                }
                else
                {
                    Logger.Log(LogEintragTyp.Warning, threadID, 15553, "PolicyHandler->EncryptFile", @"File does not exist anymore: " + sInputFilename);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15556, "PolicyHandler->EncryptFile", @"Encryption failed.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        /// Decrypts a file.
        /// </summary>
        private void DecryptFile(string sInputFilename, string sOutputFilename, string sKeyFilename)
        {
            // Expects sInputFilename to hold data encrypted by CryptoHelp.EncryptFile. For an RSA
            // key, sKeyFilename must hold the encrypted session key document like the .key entry
            // EncryptFile writes; with a symmetric key it is not read. The decrypted bytes are
            // opened as a zip archive and its first entry whose name ends in .xml is extracted as
            // sOutputFilename. So the data must have been a zip with such an entry before it was
            // encrypted.
            try
            {
                if (File.Exists(sInputFilename))
                {
                    if (!string.IsNullOrEmpty(EncryptionKey))
                    {
                        XmlDocument doc = new XmlDocument();
                        XmlNode node = getNodeEncryption();

                        string key = string.Empty;
                        if (node != null)
                        {
                            key = Encoding.UTF8.GetString(System.Security.Cryptography.ProtectedData.Unprotect(Convert.FromBase64String(node.InnerXml), null, DataProtectionScope.LocalMachine));
                        }

                        doc.LoadXml(key);
                        if (doc.FirstChild.Name.Equals(@"RSAKeyValue"))
                        {
                            try
                            {
                                string session = string.Empty;
                                try
                                {
                                    // This local xmlDoc hides the class's policy document within
                                    // this block, so the decryption below works on the loaded key
                                    // file only.
                                    XmlDocument xmlDoc = new XmlDocument();
                                    xmlDoc.Load(sKeyFilename);

                                    RSACryptoServiceProvider provider = new RSACryptoServiceProvider(4096);
                                    provider.FromXmlString(key);
                                    // Decrypting needs the private RSA key, which the machine that
                                    // ran generateKey keeps. After this call the document holds
                                    // the plain session key XML, taken as text below.
                                    CryptoHelp.DecryptAsym(xmlDoc, provider, "rsaKey");

                                    session = xmlDoc.InnerXml;
                                }
                                catch (Exception ex)
                                {
                                    // A failure is logged but not rethrown. session stays empty
                                    // and CryptoHelp.DecryptFile is still called with it, so any
                                    // exception from there is caught further down as error 15544.
                                    Logger.Log(LogEintragTyp.Error, threadID, 15093, "PolicyHandler->DecryptData->Asym", @"Cannot decrypt data.", ex);
                                    DataFileHandler.iErrors++;
                                }

                                string strTempFilePath = Path.GetTempFileName();

                                CryptoProgressCallBack pcbDecryptFile = ProgressCallBackDecrypt;
                                CryptoHelp.DecryptFile(sInputFilename, strTempFilePath, session, pcbDecryptFile);

                                // The output path is split at its last directory separator, for
                                // example C:\out\data.xml gives the folder C:\out and the name
                                // data.xml. A path without a separator makes LastIndexOf return -1
                                // and Substring throw, which ends in the catch below.
                                string outFolder = sOutputFilename.Substring(0, sOutputFilename.LastIndexOf(Path.DirectorySeparatorChar));
                                string strFilename = sOutputFilename.Substring(sOutputFilename.LastIndexOf(Path.DirectorySeparatorChar) + 1);

                                using (ZipFile zipFile = ZipFile.Read(strTempFilePath))
                                {
                                    foreach (ZipEntry zipEntry in zipFile)
                                    {
                                        // EndsWith is case-sensitive, so an entry named DATA.XML
                                        // is skipped. Renaming the entry before Extract makes it
                                        // land under the requested name, overwriting any existing
                                        // file. Only the first match is extracted; with none,
                                        // nothing is written and no error is logged.
                                        if (zipEntry.FileName.EndsWith(".xml"))
                                        {
                                            zipEntry.FileName = strFilename;
                                            zipEntry.Extract(outFolder, ExtractExistingFileAction.OverwriteSilently);

                                            break;
                                        }
                                    }
                                }

                                try
                                {
                                    if (File.Exists(strTempFilePath))
                                    {
                                        File.Delete(strTempFilePath);
                                    }
                                }
                                catch (Exception) { }
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 15544, "PolicyHandler->DecryptFile->Asym", @"Key file corrupt.", ex);
                                DataFileHandler.iErrors++;
                                throw;
                            }
                        }

                        // The symmetric branch decrypts with the stored key text directly and
                        // extracts the same way as the RSA branch; sKeyFilename is not used here.
                        if (doc.FirstChild.Name.Equals(@"RijndaelManagedKey"))
                        {
                            try
                            {
                                string strTempFilePath = Path.GetTempFileName();

                                CryptoProgressCallBack pcbDecryptFile = ProgressCallBackDecrypt;
                                CryptoHelp.DecryptFile(sInputFilename, strTempFilePath, key, pcbDecryptFile);

                                string outFolder = sOutputFilename.Substring(0, sOutputFilename.LastIndexOf(Path.DirectorySeparatorChar));
                                string strFilename = sOutputFilename.Substring(sOutputFilename.LastIndexOf(Path.DirectorySeparatorChar) + 1);

                                using (ZipFile zipFile = ZipFile.Read(strTempFilePath))
                                {
                                    foreach (ZipEntry zipEntry in zipFile)
                                    {
                                        if (zipEntry.FileName.EndsWith(".xml"))
                                        {
                                            zipEntry.FileName = strFilename;
                                            zipEntry.Extract(outFolder, ExtractExistingFileAction.OverwriteSilently);

                                            break;
                                        }
                                    }
                                }

                                try
                                {
                                    if (File.Exists(strTempFilePath))
                                    {
                                        File.Delete(strTempFilePath);
                                    }
                                }
                                catch (Exception) { }
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 15545, "PolicyHandler->DecryptFile->Sym", @"Key file corrupt.", ex);
                                DataFileHandler.iErrors++;
                                throw;
                            }
                        }
                        doc = null;
                        key = null;
                    }
                    else
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 15091, "PolicyHandler->DecryptFile", @"No key found.");
                        DataFileHandler.iErrors++;
                    }
                }
                else
                {
                    Logger.Log(LogEintragTyp.Warning, threadID, 15551, "PolicyHandler->DecryptFile", @"File does not exist anymore: " + sInputFilename);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15550, "PolicyHandler->DecryptFile", @"Decryption failed.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        /// Both progress callbacks ignore their arguments and only call Application.DoEvents. It
        /// processes pending window messages so a Windows Forms interface stays responsive during
        /// long CryptoHelp runs. It can also run other event handlers in the middle of an
        /// encryption or decryption.
        /// </summary>
        private void ProgressCallBackEncrypt(Int32 min, Int32 max, Int32 value)
        {
            Application.DoEvents();
        }

        private void ProgressCallBackDecrypt(Int32 min, Int32 max, Int32 value)
        {
            Application.DoEvents();
        }

        /// <summary>
        /// imports an existing key file of the type key (asymmetric or symmetric)
        /// </summary>
        /// <param name="keyfile">The path of the key file.</param>
        /// <param name="key">The expected key type.</param>
        /// <returns>True if the key was imported.</returns>
        public bool importKey(string keyfile, Key key)
        {
            bool bReturn = false;

            if (File.Exists(keyfile))
            {
                XmlDocument xmlDoc = new XmlDocument();
                // Load sits outside any try, so a malformed or unreadable key file throws to the
                // caller instead of being logged and returning false.
                xmlDoc.Load(keyfile);

                // The root element must match the requested type: RSAKeyValue for Key.asymmetric,
                // RijndaelManagedKey for Key.symmetric. A public-only RSA file, as generateKey
                // writes, passes this check, which lets this machine encrypt but not decrypt.
                if (
                        (
                          (xmlDoc.FirstChild.Name.Equals(@"RSAKeyValue")) && (key.Equals(Key.asymmetric))
                        )
                        ||
                        (
                          (xmlDoc.FirstChild.Name.Equals(@"RijndaelManagedKey")) && (key.Equals(Key.symmetric))
                        )
                    )
                {
                    try
                    {
                        // The type name is recorded first, so a later failure in this try leaves
                        // the new type with the previous key text.
                        EncryptionKey = key.ToString();
                        XmlNode node = getNodeEncryption();
                        if (node != null)
                        {
                            node.InnerXml = string.Empty;
                            // The whole key file content is protected with DPAPI at machine scope
                            // and stored as Base64. Base64 holds no markup characters, so
                            // assigning it to InnerXml produces a single text node. Only this
                            // machine can later unprotect it.
                            node.InnerXml = Convert.ToBase64String(System.Security.Cryptography.ProtectedData.Protect(System.Text.Encoding.UTF8.GetBytes(xmlDoc.InnerXml), null, DataProtectionScope.LocalMachine));
                            bReturn = true;
                            // A key of the type the policy already has leaves EncryptionKey unchanged,
                            // so the new key itself marks the policy unsaved.
                            Saved = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 15097, "PolicyHandler->importKey", @"Cannot import key.", ex);
                        DataFileHandler.iErrors++;
                    }
                }
                else
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15098, "PolicyHandler->importKey", @"Wrong key detected.");
                    DataFileHandler.iErrors++;
                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15099, "PolicyHandler->importKey", @"Key file does not exist.");
                DataFileHandler.iErrors++;
            }

            return bReturn;
        }

        /// <summary>
        /// Creates a new key of the requested type, stores it protected in the encryption element
        /// and writes a key file for the other side. A symmetric key is stored and exported as the
        /// same text, so both sides can encrypt and decrypt. For an asymmetric key the full pair is
        /// stored but only the public part is exported, so an importer can encrypt for this machine
        /// and only this machine can decrypt. Returns false if the element is missing or the chosen
        /// branch throws.
        /// </summary>
        public bool generateKey(string keyfile, Key key)
        {
            bool bReturn = false;
            // The policy is marked unsaved before anything else, even when generation fails or key
            // matches neither type.
            Saved = false;

            try
            {
                XmlNode node = getNodeEncryption();

                if (node != null)
                {
                    if (key.Equals(Key.symmetric))
                    {
                        try
                        {
                            // Setting the type first means a failure later in this block leaves
                            // the new type recorded with the earlier key text, or none.
                            EncryptionKey = key.ToString();

                            string SessionKey = CryptoHelp.CreateSessionKeyString();

                            string encodesessionkey = Convert.ToBase64String(System.Security.Cryptography.ProtectedData.Protect(System.Text.Encoding.UTF8.GetBytes(SessionKey), null, DataProtectionScope.LocalMachine));
                            if (String.IsNullOrEmpty(encodesessionkey))
                            {
                                node.InnerXml = String.Empty;
                            }
                            else
                            {
                                node.InnerXml = encodesessionkey.ToString();
                            }
                            XmlDocument doc = new XmlDocument();
                            doc.LoadXml(SessionKey);
                            // The exported file is the plain session key XML, unprotected;
                            // importKey on the other machine accepts it because its root is
                            // RijndaelManagedKey.
                            doc.Save(keyfile);

                            bReturn = true;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15100, "PolicyHandler->generateKey", @"Error generating symmetric key.", ex);
                            DataFileHandler.iErrors++;
                        }
                    }

                    if (key.Equals(Key.asymmetric))
                    {
                        try
                        {
                            EncryptionKey = key.ToString();
                            // Both ToXmlString calls below read the same key pair from this
                            // provider, so the stored pair and the exported public part belong
                            // together.
                            RSACryptoServiceProvider provider = new RSACryptoServiceProvider(4096);

                            // ToXmlString(true) includes the private parameters; that full pair is
                            // what gets protected and stored, so DecryptData and DecryptFile can
                            // use it on this machine.
                            string encodeRSAkey = Convert.ToBase64String(System.Security.Cryptography.ProtectedData.Protect(System.Text.Encoding.UTF8.GetBytes(provider.ToXmlString(true)), null, DataProtectionScope.LocalMachine));
                            if (String.IsNullOrEmpty(encodeRSAkey))
                            {
                                node.InnerXml = String.Empty;
                            }
                            else
                            {
                                node.InnerXml = encodeRSAkey.ToString();
                            }
                            XmlDocument doc = new XmlDocument();
                            // ToXmlString(false) gives only the modulus and exponent under an
                            // RSAKeyValue root, which importKey accepts as an asymmetric key.
                            doc.LoadXml(provider.ToXmlString(false));
                            doc.Save(keyfile);

                            bReturn = true;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15101, "PolicyHandler->generateKey", @"Error generating asymmetric key.", ex);
                            DataFileHandler.iErrors++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15102, "PolicyHandler->generateKey", @"Error generating key.", ex);
                DataFileHandler.iErrors++;
            }

            return bReturn;
        }

        /// <summary>
        /// Returns the data file path, cached in strDataFile. In manual transfer mode it takes the
        /// manual path for an uncompressed export, or for an import when ImportAllFilesInFolder is
        /// off. Otherwise it keeps whatever strDataFile already holds and, when that is empty, uses
        /// a new temp file. Each step has its own try, so a failed check still lets the temp
        /// fallback run.
        /// </summary>
        public string getDataFileName()
        {
            try
            {
                // Direction is compared with StartsWith, so any direction text that begins with
                // export matches here, and one beginning with import matches the second check.
                if (TransferTyp.Equals(TransferType.manual.ToString()))
                {
                    if (!Compress)
                    {
                        if (Direction.StartsWith(DirectionType.export.ToString()))
                        {
                            strDataFile = manual;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15103, "PolicyHandler->getDataFileName", @"Error reading data file path.", ex);
                DataFileHandler.iErrors++;
            }

            try
            {
                if (TransferTyp.Equals(TransferType.manual.ToString()))
                {
                    if (!ImportAllFilesInFolder)
                    {
                        if (Direction.StartsWith(DirectionType.import.ToString()))
                        {
                            strDataFile = manual;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15103, "PolicyHandler->getDataFileName", @"Error reading data file path.", ex);
                DataFileHandler.iErrors++;
            }

            try
            {
                // An empty manual path also ends here: a manual export with no manual element sets
                // strDataFile to an empty string, which is replaced by a path from
                // GetTempFileName, an empty file it creates in the temp folder. Once set, the
                // value is kept for later calls unless a manual case above overrides it.
                if (string.IsNullOrEmpty(strDataFile))
                {
                    strDataFile = Path.GetTempFileName();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15104, "PolicyHandler->getDataFileName", @"Error generating temporary data file path.", ex);
                DataFileHandler.iErrors++;
            }

            return strDataFile;
        }

        #region Delete temp files

        /// <summary>
        /// Removes the files in the current user's temp folder with one of the listed extensions
        /// whose names start with "tmp", as the names of the temporary files this program makes
        /// (Path.GetTempFileName) and of the files named after them do. It also removes every
        /// subfolder whose name starts with "altetia", including its contents. Each failure is
        /// ignored, so files that are locked or in use simply stay.
        /// </summary>
        public void deleteTempDataFiles()
        {
            try
            {
                string tempPath = Path.GetTempPath();
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(tempPath);
                FileInfo[] files = di.GetFiles("tmp*");

                for (int i = 0; i < files.Length; i++)
                {
                    try
                    {
                        // Each test lowercases the full path, so TMP1.XML matches .xml; the
                        // extensions exclude each other, so a file is deleted at most once.
                        if (files[i].FullName.ToLower().EndsWith(@".xml"))
                        {
                            File.Delete(files[i].FullName);

                        }
                        if (files[i].FullName.ToLower().EndsWith(@".gz"))
                        {
                            File.Delete(files[i].FullName);

                        }
                        if (files[i].FullName.ToLower().EndsWith(@".zip"))
                        {
                            File.Delete(files[i].FullName);

                        }
                        if (files[i].FullName.ToLower().EndsWith(@".dat"))
                        {
                            File.Delete(files[i].FullName);

                        }
                        if (files[i].FullName.ToLower().EndsWith(@".key"))
                        {
                            File.Delete(files[i].FullName);

                        }
                        if (files[i].FullName.ToLower().EndsWith(@".tmp"))
                        {
                            File.Delete(files[i].FullName);
                        }
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }

            try
            {
                string tempPath = Path.GetTempPath();
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(tempPath);
                System.IO.DirectoryInfo[] elems = di.GetDirectories();

                for (int i = 0; i < elems.Length; i++)
                {
                    try
                    {
                        if (elems[i].Name.ToLower().StartsWith(@"altetia"))
                        {
                            // The recursive delete removes the folder with everything inside; if a
                            // file in it is locked, the call throws and whatever it had not yet
                            // removed stays.
                            Directory.Delete(elems[i].FullName, true);
                        }

                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }
        }
        #endregion

        /// <summary>
        /// Stored as an attribute on the transfer element returned by getNodeTransfer, not on the
        /// encryption element. getDataFileName reads it to decide whether a manual import uses the
        /// manual path.
        /// </summary>
        public bool ImportAllFilesInFolder
        {
            get
            {
                bool allFilesinFolder = false;
                string enabled = string.Empty;

                try
                {
                    XmlNode n = getNodeTransfer();

                    if (n != null)
                    {
                        if (n.Attributes.Count == 0)
                        {
                            allFilesinFolder = false;
                        }
                        else
                        {
                            // A missing ImportAllFilesInFolder attribute leaves false without
                            // logging, unlike the Encryption getter; only a present value equal to
                            // true in any letter case gives true.
                            if (n.Attributes[@"ImportAllFilesInFolder"] != null)
                            {
                                enabled = n.Attributes[@"ImportAllFilesInFolder"].Value;
                                if (enabled.ToLower().Equals(@"true"))
                                {
                                    allFilesinFolder = true;
                                }
                                else
                                {
                                    allFilesinFolder = false;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15856, "PolicyHandler->ImportAllFilesInFolder->get", @"Error reading ImportAllFilesInFolder option", ex);
                    DataFileHandler.iErrors++;
                }

                return allFilesinFolder;
            }
            set
            {
                // Written as True or False. The getter compares case-insensitively, but the
                // comparison below is case-sensitive, so a stored true is rewritten as True and
                // marks the policy unsaved.
                string allFilesinFolder = value.ToString();
                string enabled = "";
                try
                {
                    XmlNode n = getNodeTransfer();

                    if (n != null)
                    {
                        try
                        {
                            // Reading a missing attribute throws and logs error 15854 on the first
                            // set; enabled stays empty, so the attribute is then created.
                            enabled = n.Attributes[@"ImportAllFilesInFolder"].Value;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15854, "PolicyHandler->ImportAllFilesInFolder->set", @"Error reading ImportAllFilesInFolder option.", ex);
                            DataFileHandler.iErrors++;
                        }

                        if (!allFilesinFolder.Equals(enabled))
                        {
                            Saved = false;
                            XmlAttribute attrImportAllFilesInFolder = xmlDoc.CreateAttribute(@"ImportAllFilesInFolder");
                            attrImportAllFilesInFolder.Value = allFilesinFolder.ToString();
                            n.Attributes.Append(attrImportAllFilesInFolder);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15855, "PolicyHandler->ImportAllFilesInFolder->set", @"Error setting ImportAllFilesInFolder option.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }

        /// <summary>
        /// Path of the manual data file, kept as the text of /xmlpolicy/transfer/manual. The getter
        /// gives an empty string when the element is missing, which getDataFileName then replaces
        /// with a temp file.
        /// </summary>
        public string manual
        {
            get
            {
                string manFile = "";

                string xpath = @"/xmlpolicy/transfer/manual";

                try
                {
                    XmlNode ndManual = xmlDoc.SelectSingleNode(xpath);

                    if (ndManual != null)
                    {
                        manFile = ndManual.InnerText;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15107, "PolicyHandler->manual->get", @"Error reading data file path.", ex);
                    DataFileHandler.iErrors++;
                }

                return manFile;
            }
            set
            {
                // A null value throws here, before the try.
                string manFile = value.ToString();
                string sAttrManFile = "";

                string xpath = @"/xmlpolicy/transfer/manual";

                try
                {
                    XmlNode ndManual = null;
                    ndManual = xmlDoc.SelectSingleNode(xpath);

                    // A missing element is created under the transfer element and marks the policy
                    // unsaved even when the new value is empty. For example, setting an empty path
                    // on a policy without the element adds an empty manual element and sets Saved
                    // to false, and the text comparison below then finds nothing to change.
                    if (ndManual == null)
                    {
                        Saved = false;
                        XmlNode node = getNodeTransfer();
                        ndManual = xmlDoc.CreateElement(@"manual");
                        node.AppendChild(ndManual);
                    }

                    if (ndManual != null)
                    {
                        try
                        {
                            sAttrManFile = ndManual.InnerText;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15105, "PolicyHandler->manual->set", @"Error reading data file path.", ex);
                            DataFileHandler.iErrors++;
                        }

                        // The comparison is exact and case-sensitive, so C:\Data and c:\data count
                        // as different paths and the text is rewritten.
                        if (!manFile.Equals(sAttrManFile))
                        {
                            Saved = false;
                            ndManual.InnerText = manFile;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15106, "PolicyHandler->manual->set", @"Error setting data file path.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }
    }
}
