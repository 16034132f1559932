/*
 * Encrypts or decrypts one appSettings value of a Configuration and saves the configuration when
 * something changed. Each method calls getConfig once and builds closures over that one object for
 * reading the flag, reading the value and writing it back, then hands them to
 * SettingValueEncryptor. The Default methods use the AES string functions from
 * CustomStringEncryptor; the other two take the string functions from the caller. Exceptions from
 * getConfig are not caught here and reach the caller, while failures inside the encryption flow
 * come back as ERROR with the exception in error.
 */
using System;
using System.Configuration;

using Belvino.Config.Encryption.Utils;

namespace Belvino.Config.Encryption
{
    public class ConfigSettingEncryptor
    {
        /// <summary>
        /// Turns the status-code API into a throwing function, so a failure becomes an exception
        /// that SettingValueEncryptor catches and reports as ERROR.
        /// </summary>
        static private Func<string, string> fStringEncrypt =
            str =>
            {
                string encryptedStr;
                Exception error;

                if (CustomStringEncryptor.AESEncryptor(str, out encryptedStr, out error) == EncryptionResult.ERROR)
                {
                    throw error ?? new Exception($"CustomStringEncryptor.AESEncyptor: Cannot process {str ?? "NULL"}");
                }

                return encryptedStr;
            };

        static private Func<string, string> fStringDecrypt =
            str =>
            {
                string decryptedStr;
                Exception error;

                if (CustomStringEncryptor.AESDecryptor(str, out decryptedStr, out error) == EncryptionResult.ERROR)
                {
                    throw error ?? new Exception($"CustomStringEncryptor.AESDecryptor: Cannot process {str ?? "NULL"}");
                }

                return decryptedStr;
            };

        public static EncryptionResult EncryptDefault(string key, string keyIsEncrypted, Func<Configuration> getConfig, Action<Configuration> saveConfig, out Exception error)
        {
            var config = getConfig();

            // The setting named by keyIsEncrypted is passed as the encryption-needed check. True
            // with a plain value gives ENCRYPTED; false with a masked value gives DISCLOSED, and
            // the setting ends up empty.
            Func<bool> fIsEncrypted = () => ConfigFile.GetBoolValue(config, keyIsEncrypted);
            Func<string> fGetValue = () => ConfigFile.GetStringValue(config, key);
            Action<string> fApplyValue = val => ConfigFile.ApplyStringValue(config, key, val);

            var encryptionRes = SettingValueEncryptor.Encrypt(fIsEncrypted, fGetValue, fApplyValue, fStringEncrypt, fStringDecrypt, out error);

            // write configuration to config file
            if (encryptionRes == EncryptionResult.ENCRYPTED || encryptionRes == EncryptionResult.DISCLOSED)
            {
                // Only these two results change the value, so NONE and ERROR leave the file
                // untouched.
                saveConfig?.Invoke(config);
            }

            return encryptionRes;
        }

        public static EncryptionResult DecryptDefault(string key, Func<Configuration> getConfig, Action<Configuration> saveConfig, out Exception error)
        {
            var config = getConfig();

            Func<string> fGetValue = () => ConfigFile.GetStringValue(config, key);
            Action<string> fApplyValue = val => ConfigFile.ApplyStringValue(config, key, val);

            var encryptionRes = SettingValueEncryptor.Decrypt(fGetValue, fApplyValue, fStringDecrypt, out error);

            if (encryptionRes == EncryptionResult.DECRYPTED)
            {
                // Only a DECRYPTED result changed the value in memory, so the file is written only
                // then.
                saveConfig?.Invoke(config);
            }

            return encryptionRes;
        }

        public static EncryptionResult Encrypt(string key, string keyIsEncrypted, Func<string, string> fStringEncrypt, Func<string, string> fStringDecrypt, Func<Configuration> getConfig, Action<Configuration> saveConfig, out Exception error)
        {
            var config = getConfig();

            // Here too, keyIsEncrypted names the flag that asks for encryption, not a record of
            // the current state; the mask prefix on the value decides that.
            Func<bool> fIsEncrypted = () => ConfigFile.GetBoolValue(config, keyIsEncrypted);
            Func<string> fGetValue = () => ConfigFile.GetStringValue(config, key);
            Action<string> fApplyValue = val => ConfigFile.ApplyStringValue(config, key, val);

            var encryptionRes = SettingValueEncryptor.Encrypt(fIsEncrypted, fGetValue, fApplyValue, fStringEncrypt, fStringDecrypt, out error);

            // write configuration to config file
            if (encryptionRes == EncryptionResult.ENCRYPTED || encryptionRes == EncryptionResult.DISCLOSED)
            {
                saveConfig?.Invoke(config);
            }

            return encryptionRes;
        }

        public static EncryptionResult Decrypt(string key, Func<string, string> fStringDecrypt, Func<Configuration> getConfig, Action<Configuration> saveConfig, out Exception error)
        {
            var config = getConfig();

            Func<string> fGetValue = () => ConfigFile.GetStringValue(config, key);
            Action<string> fApplyValue = val => ConfigFile.ApplyStringValue(config, key, val);

            var encryptionRes = SettingValueEncryptor.Decrypt(fGetValue, fApplyValue, fStringDecrypt, out error);

            // write configuration to config file
            if (encryptionRes == EncryptionResult.DECRYPTED)
            {
                saveConfig?.Invoke(config);
            }

            return encryptionRes;
        }
    }
}
