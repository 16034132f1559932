/*
 * Encrypts and decrypts single strings with AES, using the key and IV stored as hex in the
 * assembly's embedded resource strings, and exchanges the ciphertext as Base64. Both public
 * methods reload the key on each call and never throw. On failure they return ERROR, put the
 * exception in error and leave the output string null. Text is written as UTF-8 through
 * StreamWriter's default encoding and read back with StreamReader, so the bytes differ from those
 * of a UTF-16 encryptor even with the same key.
 */
using System;
using System.IO;
using System.Text;
using System.Resources;
using System.Reflection;
using System.Security.Cryptography;

namespace Belvino.Config.Encryption
{
    public static class CustomStringEncryptor
    {
        public static EncryptionResult AESEncryptor(string strToEncrypt, out string strEncrypted, out Exception error)
        {
            EncryptionResult res = EncryptionResult.NONE;

            error = null;
            strEncrypted = null;

            try
            {
                // This instance only checks the resource key and IV: a Key or IV of a length AES
                // rejects throws on assignment, before any data is touched.
                using (var aes = new AesManaged())
                {
                    var resManager = new ResourceManager("Belvino.Config.Encryption.Properties.BelvinoConnectionStringCodecResource", Assembly.GetExecutingAssembly());
                    aes.Key = HexToByte(resManager.GetString("AESkey"));
                    aes.IV = HexToByte(resManager.GetString("AESkeyIV"));

                    // res receives ENCRYPTED from the helper; if the helper throws, the catch
                    // below sets ERROR instead.
                    var encrypted = EncryptStringToBytes(strToEncrypt, aes.Key, aes.IV, out res);

                    strEncrypted = Convert.ToBase64String(encrypted);
                }
            }
            catch (Exception e)
            {
                error = e;
                res = EncryptionResult.ERROR;
            }

            return res;
        }

        public static EncryptionResult AESDecryptor(string strToDecrypt, out string strDecrypted, out Exception error)
        {
            EncryptionResult res = EncryptionResult.NONE;

            error = null;
            strDecrypted = null;

            try
            {
                using (var aes = new AesManaged())
                {
                    var resManager = new ResourceManager("Belvino.Config.Encryption.Properties.BelvinoConnectionStringCodecResource", Assembly.GetExecutingAssembly());
                    aes.Key = HexToByte(resManager.GetString("AESkey"));
                    aes.IV = HexToByte(resManager.GetString("AESkeyIV"));

                    // Invalid Base64 throws FormatException, and a wrong key or damaged ciphertext
                    // usually fails on padding while reading; both end as ERROR.
                    var toDecrypt = Convert.FromBase64String(strToDecrypt);
                    strDecrypted = DecryptStringFromBytes(toDecrypt, aes.Key, aes.IV, out res);
                }
            }
            catch (Exception e)
            {
                error = e;
                res = EncryptionResult.ERROR;
            }

            return res;
        }

        #region Private methods

        private static byte[] HexToByte(string hexString)
        {
            // For an even-length string of 2n hex digits this gives n bytes. For example, 32
            // digits give 32/2 - 1 = 15, plus 1 is 16 bytes, and each byte comes from one
            // two-digit pair parsed in base 16.
            var returnBytes = new byte[Convert.ToInt32((hexString.Length / 2d) - 1) + 1];
            for (var i = 0; i <= returnBytes.Length - 1; i++)
            {
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            }

            return returnBytes;
        }

        private static byte[] EncryptStringToBytes(string plainText, byte[] Key, byte[] IV, out EncryptionResult res)
        {
            byte[] encrypted;

            // Check arguments.
            if (plainText == null)
            {
                // A null plain text becomes ERROR in AESEncryptor. An empty string is allowed and
                // encrypts to a single padding block.
                throw new ArgumentNullException($"{nameof(plainText)}");
            }

            if (Key == null || Key.Length == 0)
            {
                throw new ArgumentNullException($"{nameof(Key)}");
            }

            if (IV == null || IV.Length == 0)
            {
                throw new ArgumentNullException($"{nameof(Key)}");
            }

            // Create a new AesManaged.
            using (var aes = new AesManaged())
            {
                // Create encryptor obj based on the AES key and IV.
                aes.Key = Key;
                aes.IV = IV;
                var encryptor = aes.CreateEncryptor(aes.Key, aes.IV);

                // Create the streams used for encryption.
                using (var msEncrypt = new MemoryStream())
                {
                    using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        using (var swEncrypt = new StreamWriter(csEncrypt))
                        {
                            //Write all data to the stream.
                            swEncrypt.Write(plainText);
                        }
                        // Read only after the writer was disposed, because closing it closed the
                        // CryptoStream and flushed the final padded block. For example, an empty
                        // input still gives 16 bytes, which is 24 Base64 characters.
                        encrypted = msEncrypt.ToArray();

                        res = EncryptionResult.ENCRYPTED;
                    }
                }
            }

            return encrypted;
        }

        private static string DecryptStringFromBytes(byte[] cipherText, byte[] Key, byte[] IV, out EncryptionResult res)
        {
            // Check arguments. 
            if (cipherText == null)
            {
                throw new ArgumentNullException($"{nameof(cipherText)}");
            }

            if (Key == null || Key.Length == 0)
            {
                throw new ArgumentNullException($"{nameof(Key)}");
            }

            if (IV == null || IV.Length == 0)
            {
                throw new ArgumentNullException($"{nameof(Key)}");
            }

            // Declare the string used to hold 
            // the decrypted text. 
            string plaintext = null;

            // Create an AesManaged object 
            // with the specified key and IV. 
            using (var aes = new AesManaged())
            {
                aes.Key = Key;
                aes.IV = IV;

                // Create a decrytor to perform the stream transform.
                var decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

                // Create the streams used for decryption. 
                using (var msDecrypt = new MemoryStream(cipherText))
                {
                    // Read mode pulls ciphertext from the MemoryStream and decrypts it as the
                    // reader asks for data; padding is checked when the last block is read.
                    using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        using (var srDecrypt = new StreamReader(csDecrypt))
                        {
                            // Read the decrypted bytes from the decrypting stream and place them in a string.
                            plaintext = srDecrypt.ReadToEnd();

                            res = EncryptionResult.DECRYPTED;
                        }
                    }
                }
            }

            return plaintext;
        }

        #endregion
    }
}
