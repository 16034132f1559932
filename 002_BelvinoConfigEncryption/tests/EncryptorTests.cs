/*
 * Tests ConnectionStringEncryptor and ConfigSettingEncryptor on a temp config file written per
 * test. WriteConfig registers a protected-configuration provider named BelvinoProvider of the
 * chosen type (or none), the AllowConnectionStringEncryption switch, a plain Secret setting, and
 * one connection string with credentials. The encryptors receive Open and Save as delegates, so
 * every read goes back to the file on disk. Tests first encrypt, then flip the switch or decrypt,
 * and check both the values read back and the raw file text.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using Belvino.Config.Encryption;
using Xunit;

namespace Belvino.Config.Encryption.Tests
{
    public class EncryptorTests : IDisposable
    {
        const string C_ConnStr = "Data Source=srv01;Initial Catalog=Planner;User ID=planner;Password=S3cret!";

        readonly string m_path = Path.Combine(Path.GetTempPath(), "belvino_" + Guid.NewGuid().ToString("N") + ".config");

        public void Dispose() => File.Delete(m_path);

        void WriteConfig(bool allowEncryption, string provider = "AESBelvinoConnectionStringCoder")
        {
            // With a null provider, the list holds only <clear/>, so no provider is defined.
            // Errors_MissingKeyOrProvider relies on this.
            string providers = provider == null ? "" :
                $"<add name=\"BelvinoProvider\" type=\"Belvino.Config.Encryption.{provider}, Belvino.Config.Encryption\"/>";
            // The bool is interpolated as "True" or "False", which the encryptors read as the
            // switch.
            File.WriteAllText(m_path,
                $"<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><configProtectedData><providers><clear/>{providers}</providers></configProtectedData>" +
                $"<appSettings><add key=\"AllowConnectionStringEncryption\" value=\"{allowEncryption}\"/><add key=\"Secret\" value=\"plain value\"/></appSettings>" +
                $"<connectionStrings><add name=\"Main\" connectionString=\"{C_ConnStr}\" providerName=\"System.Data.SqlClient\"/></connectionStrings></configuration>");
        }

        Configuration Open() =>
            ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = m_path }, ConfigurationUserLevel.None);

        static void Save(Configuration config) => config.Save(ConfigurationSaveMode.Modified);

        void SetAllowEncryption(bool value)
        {
            var config = Open();
            // Turning the switch off after encryption drives the disclose path.
            config.AppSettings.Settings["AllowConnectionStringEncryption"].Value = value.ToString();
            Save(config);
        }

        ConnectionStringsSection Section(Configuration config) => (ConnectionStringsSection)config.GetSection("connectionStrings");

        /// <summary>
        /// The theory runs once per provider type. Both names must resolve in the
        /// Belvino.Config.Encryption assembly.
        /// </summary>
        [Theory]
        [InlineData("AESBelvinoConnectionStringCoder")]
        [InlineData("TripleDESBelvinoConnectionStringCodec")]
        public void Encrypt_ProtectsConnectionStrings_AndReadsThemBack(string provider)
        {
            WriteConfig(true, provider);

            Assert.Equal(EncryptionResult.ENCRYPTED, ConnectionStringEncryptor.Encrypt(Open, Save, out var error));
            Assert.Null(error);

            string saved = File.ReadAllText(m_path);
            Assert.DoesNotContain("S3cret!", saved);
            // A protected section is stored as an EncryptedData element in place of the plain
            // entries.
            Assert.Contains("EncryptedData", saved);

            var config = Open();
            Assert.True(Section(config).SectionInformation.IsProtected);
            // Reading through the configuration API decrypts the section, so the original string
            // comes back.
            Assert.Equal(C_ConnStr, config.ConnectionStrings.ConnectionStrings["Main"].ConnectionString);

            // already protected: nothing to do
            Assert.Equal(EncryptionResult.NONE, ConnectionStringEncryptor.Encrypt(Open, Save, out error));
        }

        [Fact]
        public void Encrypt_NotAllowed_DisclosesAndEmptiesCredentials()
        {
            WriteConfig(true);
            ConnectionStringEncryptor.Encrypt(Open, Save, out _);
            SetAllowEncryption(false);

            // With the switch off, a protected section is unprotected rather than left encrypted,
            // and the credentials are removed from it.
            Assert.Equal(EncryptionResult.DISCLOSED, ConnectionStringEncryptor.Encrypt(Open, Save, out var error));
            Assert.Null(error);

            var config = Open();
            Assert.False(Section(config).SectionInformation.IsProtected);
            string connStr = config.ConnectionStrings.ConnectionStrings["Main"].ConnectionString;
            Assert.Contains("Initial Catalog=Planner", connStr);
            // Ordinal matching tells "planner;" (the User ID value) apart from the catalog name
            // "Planner". This shows the user ID is gone while the catalog is kept.
            Assert.DoesNotContain("planner;", connStr);
            Assert.DoesNotContain("S3cret!", connStr);
            Assert.DoesNotContain("S3cret!", File.ReadAllText(m_path));
        }

        [Fact]
        public void Decrypt_SavesPlainSection()
        {
            WriteConfig(true);
            ConnectionStringEncryptor.Encrypt(Open, Save, out _);

            Assert.Equal(EncryptionResult.DECRYPTED, ConnectionStringEncryptor.Decrypt(Open, Save, out var error));
            Assert.Null(error);
            Assert.Contains(C_ConnStr, File.ReadAllText(m_path));
            Assert.False(Section(Open()).SectionInformation.IsProtected);
        }

        [Fact]
        public void ConfigSetting_EncryptDefault_MasksValue_AndDecryptDefaultRestoresIt()
        {
            WriteConfig(true);

            // The second argument names the setting that acts as the switch. The masked value gets
            // the "#ENC#MSK#" prefix.
            Assert.Equal(EncryptionResult.ENCRYPTED, ConfigSettingEncryptor.EncryptDefault("Secret", "AllowConnectionStringEncryption", Open, Save, out var error));
            Assert.Null(error);
            string masked = Open().AppSettings.Settings["Secret"].Value;
            Assert.StartsWith("#ENC#MSK#", masked);
            Assert.DoesNotContain("plain value", masked);

            Assert.Equal(EncryptionResult.DECRYPTED, ConfigSettingEncryptor.DecryptDefault("Secret", Open, Save, out error));
            Assert.Equal("plain value", Open().AppSettings.Settings["Secret"].Value);
        }

        [Fact]
        public void ConfigSetting_EncryptAndDecrypt_UseCallersFunctions()
        {
            WriteConfig(true);
            Func<string, string> reverse = s => new string(s.Reverse().ToArray());

            // The caller's function replaces the default cipher. "plain value" reversed is "eulav
            // nialp", which is stored after the prefix.
            Assert.Equal(EncryptionResult.ENCRYPTED, ConfigSettingEncryptor.Encrypt("Secret", "AllowConnectionStringEncryption", reverse, reverse, Open, Save, out _));
            Assert.Equal("#ENC#MSK#eulav nialp", Open().AppSettings.Settings["Secret"].Value);

            // Decrypt strips the prefix and applies the given function: "eulav nialp" becomes
            // "plain value" again.
            Assert.Equal(EncryptionResult.DECRYPTED, ConfigSettingEncryptor.Decrypt("Secret", reverse, Open, Save, out _));
            Assert.Equal("plain value", Open().AppSettings.Settings["Secret"].Value);
        }

        [Fact]
        public void ConfigSetting_NotAllowed_DisclosesEncryptedValue()
        {
            WriteConfig(true);
            ConfigSettingEncryptor.EncryptDefault("Secret", "AllowConnectionStringEncryption", Open, Save, out _);
            SetAllowEncryption(false);

            Assert.Equal(EncryptionResult.DISCLOSED, ConfigSettingEncryptor.EncryptDefault("Secret", "AllowConnectionStringEncryption", Open, Save, out _));
            // A disclosed setting becomes empty, not plain text.
            Assert.Equal(string.Empty, Open().AppSettings.Settings["Secret"].Value);
        }

        [Fact]
        public void Errors_MissingKeyOrProvider()
        {
            WriteConfig(true);
            // A missing key gives ERROR and a message naming the key, with no exception.
            Assert.Equal(EncryptionResult.ERROR, ConfigSettingEncryptor.EncryptDefault("Missing", "AllowConnectionStringEncryption", Open, Save, out var error));
            Assert.Contains("Missing", error.Message);

            WriteConfig(true, provider: null);
            Assert.Equal(EncryptionResult.ERROR, ConnectionStringEncryptor.Encrypt(Open, Save, out error));
            Assert.Contains("configProtectData provider", error.Message);
            // The failed encryption leaves the file unchanged, with the connection string still in
            // plain text.
            Assert.Contains(C_ConnStr, File.ReadAllText(m_path));
        }
    }
}
