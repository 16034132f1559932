/*
 * Opens the config file named on the command line and passes delegates that load and save it to
 * ConnectionStringEncryptor, which encrypts the file unless the second argument is "decrypt". It
 * prints the result with any error message. It exits with 2 on a usage error, 1 on ERROR, and 0
 * otherwise.
 */
using System;
using System.Configuration;
using Belvino.Config.Encryption;

namespace Belvino.Config.Encryption.Example
{
    /// <summary>
    /// Protects (or, with "decrypt", unprotects) the connectionStrings section of the config file
    /// named on the command line: Belvino.Config.Encryption.Example sample.config [decrypt]
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: Belvino.Config.Encryption.Example <file.config> [decrypt]");
                return 2;
            }

            var fileMap = new ExeConfigurationFileMap { ExeConfigFilename = args[0] };
            // Each call opens the file afresh. Saving with Modified writes back only the changed
            // sections.
            Func<Configuration> getConfig = () => ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
            Action<Configuration> saveConfig = config => config.Save(ConfigurationSaveMode.Modified);

            Exception error;
            EncryptionResult res = args.Length > 1 && args[1] == "decrypt"
                ? ConnectionStringEncryptor.Decrypt(getConfig, saveConfig, out error)
                : ConnectionStringEncryptor.Encrypt(getConfig, saveConfig, out error);

            Console.WriteLine($"{args[0]}: {res}{(error != null ? " - " + error.Message : string.Empty)}");
            // NONE and DISCLOSED also count as success.
            return res == EncryptionResult.ERROR ? 1 : 0;
        }
    }
}
