/*
 * Switches the connectionStrings section of a Configuration between protected and plain form using
 * the configuration system's section protection. Encrypt protects the section with the first
 * configProtectedData provider when the AllowConnectionStringEncryption app setting is true. When
 * that setting is false and the section is protected, it unprotects the section and strips user
 * IDs and passwords from the connection strings. Decrypt only unprotects. Both save through
 * saveConfig when anything changed and report any exception as ERROR with the exception in error.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;

using Belvino.Config.Encryption.Utils;

namespace Belvino.Config.Encryption
{
    public static class ConnectionStringEncryptor
    {
        /// <summary>
        /// Takes the first registered provider in configProtectedData. It throws when the section
        /// is absent or lists no providers, which Encrypt turns into ERROR.
        /// </summary>
        static private string GetProviderName(Configuration config)
        {
            var protectedDataSection = config.GetSection("configProtectedData") as ProtectedConfigurationSection;
            var protectProvider =
                protectedDataSection?.Providers?.Count > 0
                    ? protectedDataSection?.Providers[0].Name
                    : null;

            if (protectProvider == null)
            {
                throw new Exception("Cannot find any configProtectData provider");
            }

            return protectProvider;
        }

        public static EncryptionResult Encrypt(Func<Configuration> getConfig, Action<Configuration> saveConfig, out Exception error)
        {
            error = null;
            EncryptionResult res = EncryptionResult.NONE;

            try
            {
                var config = getConfig();
                var sectionConnStr = config.GetSection("connectionStrings") as ConnectionStringsSection;

                // Throws when the setting is missing; an empty or unparsable value counts as
                // false.
                Func<bool> fIsEncryptionNeeded = () => ConfigFile.GetBoolValue(config, "AllowConnectionStringEncryption");
                Func<bool> fIsEncrypted = () => sectionConnStr.SectionInformation.IsProtected;

                Action fEncrypt = () => { sectionConnStr.SectionInformation.ProtectSection(GetProviderName(config)); };
                Action fDecrypt = () => { sectionConnStr.SectionInformation.UnprotectSection(); };
                // Runs after UnprotectSection, so it edits plain connection strings. A string with
                // either a user ID or a password is rebuilt by the builder with both set to empty.
                Action fDisclose = () =>
                {
                    if (sectionConnStr == null)
                    {
                        throw new Exception($"Received section is not ConnectionStringsSection");
                    }

                    foreach (ConnectionStringSettings conn in sectionConnStr.ConnectionStrings)
                    {
                        // A connection string the SQL Server builder cannot parse throws, which
                        // ends the whole call with ERROR.
                        var sqlConnStrBuilder = new SqlConnectionStringBuilder(conn.ConnectionString);

                        if (!string.IsNullOrEmpty(sqlConnStrBuilder.UserID) || !string.IsNullOrEmpty(sqlConnStrBuilder.Password))
                        {
                            sqlConnStrBuilder.UserID = sqlConnStrBuilder.Password = string.Empty;
                            conn.ConnectionString = sqlConnStrBuilder.ConnectionString;
                        }
                    }
                };

                res = AbstractEncryptor.Encrypt(fIsEncryptionNeeded, fIsEncrypted, fEncrypt, fDecrypt, fDisclose);

                // save config when there were modification
                if (res != EncryptionResult.NONE)
                {
                    // Any result other than NONE means the section changed in memory.
                    saveConfig?.Invoke(config);
                }
            }
            catch (Exception e)
            {
                error = e;
                res = EncryptionResult.ERROR;
            }

            return res;
        }

        public static EncryptionResult Decrypt(Func<Configuration> getConfig, Action<Configuration> saveConfig, out Exception error)
        {
            error = null;
            EncryptionResult res = EncryptionResult.NONE;

            try
            {
                var config = getConfig();
                var sectionConnStr = config.GetSection("connectionStrings") as ConnectionStringsSection;

                Func<bool> fIsEncrypted = () => sectionConnStr.SectionInformation.IsProtected;
                Action fDecrypt = () => { sectionConnStr.SectionInformation.UnprotectSection(); };

                // Decrypt only unprotects, so credentials stay in the connection strings.
                res = AbstractEncryptor.Decrypt(fIsEncrypted, fDecrypt);

                // save config when there were modification
                if (res != EncryptionResult.NONE)
                {
                    saveConfig?.Invoke(config);
                }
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
