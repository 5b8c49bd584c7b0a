namespace AlteTiaLibrary
{
    using System;
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Security.Cryptography;
    using System.Security.Cryptography.Xml;

    /// <summary>
    /// Session keys, XML element encryption (symmetric, and with an RSA-wrapped session key) and
    /// file encryption for the data files of a policy.
    /// A session key is the XML "&lt;RijndaelManagedKey&gt;&lt;Key&gt;…&lt;/Key&gt;&lt;IV&gt;…&lt;/IV&gt;&lt;/RijndaelManagedKey&gt;"
    /// (Base64 values, no XML declaration, because callers test FirstChild.Name).
    /// An encrypted file is the Rijndael (CBC, PKCS7) encryption of a 16 byte check block followed
    /// by the clear data. Decryption tests the check block, so a wrong key is refused.
    /// </summary>
    public static class CryptoHelp
    {
        private const string RootElementName = @"RijndaelManagedKey";
        private const string KeyElementName = @"Key";
        private const string IVElementName = @"IV";

        // 16 bytes, one Rijndael block.
        private static readonly byte[] FileCheckBlock = Encoding.ASCII.GetBytes(@"CryptoHelpFile01");

        private const int BufferSize = 64 * 1024;

        /// <summary>
        /// EncryptedXml.DecryptDocument creates the session key algorithm from the EncryptionMethod
        /// URL through CryptoConfig. The .NET Framework maps the AES URLs to Rijndael, Mono does not,
        /// so the mapping is added where it is missing.
        /// </summary>
        static CryptoHelp()
        {
            if (CryptoConfig.CreateFromName(EncryptedXml.XmlEncAES256Url) == null)
            {
                CryptoConfig.AddAlgorithm(typeof(RijndaelManaged), EncryptedXml.XmlEncAES128Url, EncryptedXml.XmlEncAES192Url, EncryptedXml.XmlEncAES256Url);
            }
        }

        #region Session key

        /// <summary>
        /// Creates a new 256 bit Rijndael key with its IV and returns it as session key XML.
        /// </summary>
        public static string CreateSessionKeyString()
        {
            using (RijndaelManaged rijndael = new RijndaelManaged())
            {
                rijndael.KeySize = 256;
                rijndael.GenerateKey();
                rijndael.GenerateIV();

                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement(RootElementName);
                doc.AppendChild(root);

                XmlElement key = doc.CreateElement(KeyElementName);
                key.InnerText = Convert.ToBase64String(rijndael.Key);
                root.AppendChild(key);

                XmlElement iv = doc.CreateElement(IVElementName);
                iv.InnerText = Convert.ToBase64String(rijndael.IV);
                root.AppendChild(iv);

                return doc.OuterXml;
            }
        }

        /// <summary>
        /// Reads session key XML as made by CreateSessionKeyString.
        /// Throws CryptoHelpException when the XML is not a valid session key.
        /// </summary>
        public static RijndaelManaged GetSessionKey(string keyXml)
        {
            if (string.IsNullOrEmpty(keyXml))
            {
                throw new CryptoHelpException(@"No session key.");
            }

            RijndaelManaged rijndael = new RijndaelManaged();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(keyXml);

                XmlElement root = doc.DocumentElement;
                if (root == null || !root.Name.Equals(RootElementName))
                {
                    throw new CryptoHelpException(@"The session key has no " + RootElementName + @" element.");
                }

                XmlNode key = root.SelectSingleNode(KeyElementName);
                XmlNode iv = root.SelectSingleNode(IVElementName);
                if (key == null || iv == null)
                {
                    throw new CryptoHelpException(@"The session key has no Key or IV.");
                }

                rijndael.Key = Convert.FromBase64String(key.InnerText);
                rijndael.IV = Convert.FromBase64String(iv.InnerText);
            }
            catch (CryptoHelpException)
            {
                rijndael.Clear();
                throw;
            }
            catch (Exception ex)
            {
                rijndael.Clear();
                throw new CryptoHelpException(@"Invalid session key: " + ex.Message);
            }

            return rijndael;
        }

        #endregion

        #region XML element encryption

        /// <summary>
        /// Replaces the first element named elementName in doc by an EncryptedData element, encrypted
        /// with key.
        /// </summary>
        public static void EncryptSym(XmlDocument doc, string elementName, SymmetricAlgorithm key)
        {
            XmlElement elementToEncrypt = doc.GetElementsByTagName(elementName)[0] as XmlElement;
            if (elementToEncrypt == null)
            {
                throw new CryptoHelpException(@"Element not found: " + elementName);
            }

            EncryptedXml eXml = new EncryptedXml();
            byte[] encryptedElement = eXml.EncryptData(elementToEncrypt, key, false);

            EncryptedData edElement = new EncryptedData();
            edElement.Type = EncryptedXml.XmlEncElementUrl;
            edElement.EncryptionMethod = new EncryptionMethod(GetAesUrl(key));
            edElement.CipherData.CipherValue = encryptedElement;

            EncryptedXml.ReplaceElement(elementToEncrypt, edElement, false);
        }

        /// <summary>
        /// Decrypts the first EncryptedData element of doc with key and puts the clear element back.
        /// </summary>
        public static void DecryptSym(XmlDocument doc, SymmetricAlgorithm key)
        {
            XmlElement encryptedElement = doc.GetElementsByTagName(@"EncryptedData")[0] as XmlElement;
            if (encryptedElement == null)
            {
                throw new CryptoHelpException(@"No EncryptedData element found.");
            }

            try
            {
                EncryptedData edElement = new EncryptedData();
                edElement.LoadXml(encryptedElement);

                EncryptedXml eXml = new EncryptedXml();
                byte[] rgbOutput = eXml.DecryptData(edElement, key);
                // A wrong key can pass the padding check: the clear bytes must read as one element.
                new XmlDocument().LoadXml(eXml.Encoding.GetString(rgbOutput));
                eXml.ReplaceData(encryptedElement, rgbOutput);
            }
            catch (CryptographicException ex)
            {
                throw new CryptoHelpException(@"Cannot decrypt data (wrong key?): " + ex.Message);
            }
            catch (XmlException ex)
            {
                throw new CryptoHelpException(@"Cannot decrypt data (wrong key?): " + ex.Message);
            }
        }

        /// <summary>
        /// Replaces the first element named elementName in doc by an EncryptedData element with the
        /// id encryptionElementId. The element is encrypted with a new session key, which is
        /// encrypted with rsa (OAEP) and stored in the EncryptedData element under keyName.
        /// </summary>
        public static void EncryptAsym(XmlDocument doc, string elementName, string encryptionElementId, RSA rsa, string keyName)
        {
            XmlElement elementToEncrypt = doc.GetElementsByTagName(elementName)[0] as XmlElement;
            if (elementToEncrypt == null)
            {
                throw new CryptoHelpException(@"Element not found: " + elementName);
            }

            using (RijndaelManaged sessionKey = new RijndaelManaged())
            {
                sessionKey.KeySize = 256;

                EncryptedXml eXml = new EncryptedXml();
                byte[] encryptedElement = eXml.EncryptData(elementToEncrypt, sessionKey, false);

                EncryptedData edElement = new EncryptedData();
                edElement.Type = EncryptedXml.XmlEncElementUrl;
                edElement.Id = encryptionElementId;
                edElement.EncryptionMethod = new EncryptionMethod(EncryptedXml.XmlEncAES256Url);

                EncryptedKey ek = new EncryptedKey();
                ek.CipherData = new CipherData(EncryptedXml.EncryptKey(sessionKey.Key, rsa, true));
                ek.EncryptionMethod = new EncryptionMethod(EncryptedXml.XmlEncRSAOAEPUrl);

                DataReference dRef = new DataReference();
                dRef.Uri = "#" + encryptionElementId;
                ek.AddReference(dRef);

                KeyInfoName kin = new KeyInfoName();
                kin.Value = keyName;
                ek.KeyInfo.AddClause(kin);

                edElement.KeyInfo.AddClause(new KeyInfoEncryptedKey(ek));
                edElement.CipherData.CipherValue = encryptedElement;

                EncryptedXml.ReplaceElement(elementToEncrypt, edElement, false);
            }
        }

        /// <summary>
        /// Decrypts every EncryptedData element of doc whose session key was encrypted for keyName,
        /// using the private key in rsa.
        /// </summary>
        public static void DecryptAsym(XmlDocument doc, RSA rsa, string keyName)
        {
            try
            {
                EncryptedXml eXml = new EncryptedXml(doc);
                eXml.AddKeyNameMapping(keyName, rsa);
                eXml.DecryptDocument();
            }
            catch (CryptographicException ex)
            {
                throw new CryptoHelpException(@"Cannot decrypt data (wrong key?): " + ex.Message);
            }
            catch (XmlException ex)
            {
                throw new CryptoHelpException(@"Cannot decrypt data (wrong key?): " + ex.Message);
            }
        }

        private static string GetAesUrl(SymmetricAlgorithm key)
        {
            switch (key.KeySize)
            {
                case 128:
                    return EncryptedXml.XmlEncAES128Url;
                case 192:
                    return EncryptedXml.XmlEncAES192Url;
                case 256:
                    return EncryptedXml.XmlEncAES256Url;
                default:
                    throw new CryptoHelpException(@"Unsupported key size: " + key.KeySize);
            }
        }

        #endregion

        #region File encryption

        /// <summary>
        /// Encrypts inFile into outFile with the session key XML keyXml. Progress goes to callback
        /// as percent (min 0, max 100).
        /// </summary>
        public static void EncryptFile(string inFile, string outFile, string keyXml, CryptoProgressCallBack callback)
        {
            using (RijndaelManaged rijndael = GetSessionKey(keyXml))
            {
                using (FileStream fin = new FileStream(inFile, FileMode.Open, FileAccess.Read))
                using (FileStream fout = new FileStream(outFile, FileMode.Create, FileAccess.Write))
                using (ICryptoTransform encryptor = rijndael.CreateEncryptor())
                using (CryptoStream cout = new CryptoStream(fout, encryptor, CryptoStreamMode.Write))
                {
                    cout.Write(FileCheckBlock, 0, FileCheckBlock.Length);
                    CopyWithProgress(fin, cout, fin.Length, callback);
                    cout.FlushFinalBlock();
                }
            }
        }

        /// <summary>
        /// Decrypts inFile, made by EncryptFile, into outFile with the session key XML keyXml.
        /// Progress goes to callback as percent (min 0, max 100). A wrong key or a file that was not
        /// made by EncryptFile throws CryptoHelpException, and outFile is deleted.
        /// </summary>
        public static void DecryptFile(string inFile, string outFile, string keyXml, CryptoProgressCallBack callback)
        {
            using (RijndaelManaged rijndael = GetSessionKey(keyXml))
            {
                try
                {
                    using (FileStream fin = new FileStream(inFile, FileMode.Open, FileAccess.Read))
                    using (FileStream fout = new FileStream(outFile, FileMode.Create, FileAccess.Write))
                    using (ICryptoTransform decryptor = rijndael.CreateDecryptor())
                    using (CryptoStream cin = new CryptoStream(fin, decryptor, CryptoStreamMode.Read))
                    {
                        byte[] check = new byte[FileCheckBlock.Length];
                        int read = 0;
                        while (read < check.Length)
                        {
                            int n = cin.Read(check, read, check.Length - read);
                            if (n <= 0)
                            {
                                break;
                            }
                            read += n;
                        }

                        for (int i = 0; i < check.Length; i++)
                        {
                            if (read < check.Length || check[i] != FileCheckBlock[i])
                            {
                                throw new CryptoHelpException(@"Wrong key or not an encrypted file: " + inFile);
                            }
                        }

                        CopyWithProgress(cin, fout, fin.Length, callback, fin);
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        if (File.Exists(outFile))
                        {
                            File.Delete(outFile);
                        }
                    }
                    catch (Exception) { }

                    if (ex is CryptoHelpException)
                    {
                        throw;
                    }
                    if (ex is CryptographicException)
                    {
                        throw new CryptoHelpException(@"Wrong key or damaged file: " + ex.Message);
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// Copies source to target and reports the position of positionStream (source when null)
        /// against length as percent.
        /// </summary>
        private static void CopyWithProgress(Stream source, Stream target, long length, CryptoProgressCallBack callback, Stream positionStream = null)
        {
            if (positionStream == null)
            {
                positionStream = source;
            }

            byte[] buffer = new byte[BufferSize];
            int n;

            if (callback != null)
            {
                callback(0, 100, 0);
            }

            while ((n = source.Read(buffer, 0, buffer.Length)) > 0)
            {
                target.Write(buffer, 0, n);

                if (callback != null && length > 0)
                {
                    callback(0, 100, (int)Math.Min(100, positionStream.Position * 100 / length));
                }
            }

            if (callback != null)
            {
                callback(0, 100, 100);
            }
        }

        #endregion
    }
}
