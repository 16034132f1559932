/*
 * Implements a protected-configuration provider that encrypts a whole configuration section with
 * Triple DES, taking its key and IV as hex from the assembly's embedded resource strings.
 * Initialize loads them into the single TripleDESCryptoServiceProvider the class holds, and
 * Encrypt and Decrypt use that instance afterwards. Section XML is encoded as UTF-16, encrypted,
 * Base64-encoded and wrapped in an EncryptedData element; decryption unwraps, decodes and reparses
 * it. CreateKey swaps in random values and saves them as two hex lines.
 */
using System;
using System.IO;
using System.Text;
using System.Resources;
using System.Reflection;
using System.Configuration;
using System.Collections.Specialized;
using System.Security.Cryptography;
using System.Xml;

namespace Belvino.Config.Encryption
{

    class TripleDESBelvinoConnectionStringCodec : ProtectedConfigurationProvider
    {
        /// <summary>
        /// Until Initialize runs, this holds its own random key and IV, so Initialize must be
        /// called before any section is processed.
        /// </summary>
        TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
      
        string pKeyFilePath;
        public string KeyFilePath
        {
            get
            {
                return pKeyFilePath;
            }
        }

        string pName;
        public override string Name
        {
            get
            {
                return pName;
            }
        }

        public override void Initialize(string name, NameValueCollection config)
        {
            pName = name;

            var resManager = new ResourceManager("Belvino.Config.Encryption.Properties.BelvinoConnectionStringCodecResource", Assembly.GetExecutingAssembly());
            var key = resManager.GetString("TripleDESkey");
            var keyIV = resManager.GetString("TripleDESkeyIV");

            // Stored for the KeyFilePath property only; the key and IV come from the resources.
            pKeyFilePath = config["keyContainerName"];
            ReadKey(key, keyIV);
        }

        public override XmlNode Encrypt(XmlNode node)
        {
            String encryptedvalue = EncryptString(node.OuterXml);
            XmlDocument doc = new XmlDocument();
            doc.PreserveWhitespace = true;
            doc.LoadXml("<EncryptedData>" + encryptedvalue + "</EncryptedData>");
            return doc.DocumentElement;
        }

        public override XmlNode Decrypt(XmlNode encryptedNode)
        {
            string decryptedvalue = DecryptString(encryptedNode.InnerText);
            XmlDocument doc = new XmlDocument();
            // A null resolver stops the decrypted XML from loading external entities or DTDs
            // during parsing.
            doc.XmlResolver = null;
            doc.PreserveWhitespace = true;
            doc.LoadXml(decryptedvalue);
            return doc.DocumentElement;
        }

        private String EncryptString(string encryptValue)
        {
            byte[] clearText = System.Text.Encoding.Unicode.GetBytes(encryptValue);

            ICryptoTransform ct = des.CreateEncryptor();
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);
            cs.Write(clearText, 0, clearText.Length);
            // Writes the last padded 8-byte Triple DES block before the MemoryStream is read.
            cs.FlushFinalBlock();

            byte[] encryptedValue = ms.ToArray();
            cs.Close();

            return Convert.ToBase64String(encryptedValue);
        }

        private String DecryptString(string encryptedValue)
        {
            byte[] cipherText = Convert.FromBase64String(encryptedValue);

            ICryptoTransform ct = des.CreateDecryptor();
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);
            cs.Write(cipherText, 0, cipherText.Length);
            cs.FlushFinalBlock();

            byte[] decryptedValue = ms.ToArray();
            cs.Close();

            // UTF-16 matches EncryptString; any other encoding would not restore the XML text.
            return System.Text.Encoding.Unicode.GetString(decryptedValue);
        }

        public void CreateKey(string filePath)
        {
            des.GenerateKey();
            des.GenerateIV();
            StreamWriter sw = new StreamWriter(filePath, false);
            sw.WriteLine(ByteToHex(des.Key));
            sw.WriteLine(ByteToHex(des.IV));
            sw.Close();
        }

        private void ReadKey(string key, string keyIV)
        {
            // Triple DES accepts 16- or 24-byte keys and an 8-byte IV. The resource strings must
            // therefore hold 32 or 48 hex digits for the key and 16 for the IV, and other lengths
            // throw here.
            des.Key = HexToByte(key);
            des.IV = HexToByte(keyIV);
        }

        private string ByteToHex(byte[] byteArray)
        {
            string tmp = "";
            foreach (byte b in byteArray)
            {
                // Each byte becomes two uppercase hex digits; for example, 171 gives "AB".
                tmp += b.ToString("X2");
            }
            return tmp;
        }

        private byte[] HexToByte(string hexString)
        {
            byte[] returnBytes = new byte[(Convert.ToInt32((hexString.Length / 2d) - 1) + 1)];
            for (int i = 0; i <= returnBytes.Length - 1; i++)
            {
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            }
            return returnBytes;
        }

    }
}
