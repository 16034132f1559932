/*
 * Encrypts or decrypts a single string setting through caller-supplied get, apply and
 * string-transform delegates. Encrypted values are marked with a fixed text prefix so their state
 * can be recognized later. Both methods read the value once, build actions over that snapshot, let
 * AbstractEncryptor pick what to run, and turn any exception into ERROR.
 */
using System;

using Belvino.Config.Encryption.Utils;

namespace Belvino.Config.Encryption
{
    public static class SettingValueEncryptor
    {
        /// <summary>
        /// Base64 output has no '#', so this prefix cannot occur inside an encrypted payload.
        /// </summary>
        const string ENCRYPT_MASK = "#ENC#MSK#";

        static private bool IsEncrypted(string str) => str?.StartsWith(ENCRYPT_MASK) ?? false;

        static private string GetDeMaskedString(string str)
        {
            if (IsEncrypted(str))
            {
                // Split returns the empty text before the first mask and then the text up to the
                // next mask. For example, "#ENC#MSK#abc" gives "abc".
                return str?.Split(new string[] { ENCRYPT_MASK }, StringSplitOptions.None)[1];
            }

            return str;
        }

        static private string GetMaskedString(string str)
        {
            if (str == null)
            {
                throw new Exception($"{nameof(SettingValueEncryptor)}, {nameof(GetMaskedString)}: Cannot mask null value");
            }

            return $"{ENCRYPT_MASK}{str}";
        }


        public static EncryptionResult Encrypt(Func<bool> fIsEncryptionNeeded, Func<string> getValue, Action<string> applyValue, Func<string, string> fStringEncrypt, Func<string, string> fStringDecrypt, out Exception error)
        {
            error = null;
            var res = EncryptionResult.NONE;

            try
            {
                // A missing value is treated as empty, which is not masked and so counts as not
                // encrypted.
                string strValue = getValue.Invoke() ?? string.Empty;

                Func<bool> fIsEncrypted = () => IsEncrypted(strValue);

                Action fEncrypt = () =>
                {
                    var encryptedStr = GetMaskedString(fStringEncrypt.Invoke(strValue));
                    applyValue.Invoke(encryptedStr);
                };

                Action fDecrypt = () =>
                {
                    var toDecrypt = GetDeMaskedString(strValue);
                    var decryptedStr = fStringDecrypt.Invoke(toDecrypt);
                    applyValue.Invoke(decryptedStr);
                };

                // Runs after fDecrypt, so the decrypted value is overwritten and the setting is
                // left empty. A decryption failure still stops the call with ERROR first.
                Action fDisclose = () => { applyValue.Invoke(string.Empty); };

                res = AbstractEncryptor.Encrypt(fIsEncryptionNeeded, fIsEncrypted, fEncrypt, fDecrypt, fDisclose);
            }
            catch (Exception e)
            {
                error = e;
                res = EncryptionResult.ERROR;
            }

            return res;
        }

        public static EncryptionResult Decrypt(Func<string> getValue, Action<string> applyValue, Func<string, string> fStringDecrypt, out Exception error)
        {
            error = null;
            var res = EncryptionResult.NONE;

            try
            {
                string strValue = getValue.Invoke() ?? string.Empty;

                Func<bool> fIsEncrypted = () => IsEncrypted(strValue);

                Action fDecrypt = () =>
                {
                    var toDecrypt = GetDeMaskedString(strValue);
                    var decryptedStr = fStringDecrypt.Invoke(toDecrypt);
                    applyValue.Invoke(decryptedStr);
                };

                // Unlike Encrypt, this keeps the decrypted value and takes no flag; only the mask
                // decides.
                res = AbstractEncryptor.Decrypt(fIsEncrypted, fDecrypt);
            }
            catch (Exception e)
            {
                error = e;
                res = EncryptionResult.ERROR;
            }

            return res;
        }
    }
}
