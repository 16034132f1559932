using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using Belvino.AppInstaller.InfoClasses;
using Belvino.Config.Encryption;

namespace Belvino.AppInstaller.Utils
{
    /// <summary>
    /// Keeps the products' configuration files across a sync: they wait in the temp folder while
    /// the folder is synchronized, then their settings are merged into the new files.
    /// </summary>
    public static class SVNMergeUtils
    {
        #region Public Properties

        /// <summary>
        /// The configuration files kept across a sync, each merged back into itself. Paths are
        /// relative to the product folder.
        /// </summary>
        public static List<MergeSchemeInfo> MergeSchemeInfoLst { get; } = new List<MergeSchemeInfo>
        {
            new MergeSchemeInfo { SourceFilePath = "VisualPlanner.exe.Config", DestinationFilePathLst = new List<string> { "VisualPlanner.exe.Config" } },
            new MergeSchemeInfo { SourceFilePath = _const.C_Path_WebConfig_ME, DestinationFilePathLst = new List<string> { _const.C_Path_WebConfig_ME } }
        };

        /// <summary>
        /// Files removed from the product folder before a sync; none so far.
        /// </summary>
        public static List<string> ToDeleteFileNameLst { get; } = new List<string>();

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Moves the file, creating the target folder, and returns the new path.
        /// </summary>
        public static string RenameFile(string from, string to, bool overwrite)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            if (overwrite && File.Exists(to))
            {
                File.Delete(to);
            }

            File.Move(from, to);
            return to;
        }

        /// <summary>
        /// Moves those of the relative paths that exist under fromFolder to the same place under
        /// toFolder, and returns the list so the files can be moved back later.
        /// </summary>
        public static List<string> GetAddedFilesInTemp(List<string> relativePaths, string fromFolder, string toFolder)
        {
            relativePaths = relativePaths ?? new List<string>();
            foreach (var relativePath in relativePaths)
            {
                string from = Path.Combine(fromFolder, relativePath);
                if (File.Exists(from))
                {
                    RenameFile(from, Path.Combine(toFolder, relativePath), true);
                }
            }

            return relativePaths;
        }

        /// <summary>
        /// Writes the kept file's appSettings values and connection strings into each destination
        /// file over the same keys and names, then protects the destination.
        /// </summary>
        public static void MergeConfigFile(MergeSchemeInfo mergeSchemeInfo)
        {
            Configuration source = OpenConfig(mergeSchemeInfo.SourceFilePath);

            foreach (var destinationPath in mergeSchemeInfo.DestinationFilePathLst)
            {
                Configuration destination = OpenConfig(destinationPath);

                // Only changed values are set, so entries inherited from machine.config are not
                // written into the file.
                foreach (KeyValueConfigurationElement setting in destination.AppSettings.Settings)
                {
                    var kept = source.AppSettings.Settings[setting.Key];
                    if (kept != null && kept.Value != setting.Value)
                    {
                        setting.Value = kept.Value;
                    }
                }

                foreach (ConnectionStringSettings connection in destination.ConnectionStrings.ConnectionStrings)
                {
                    var kept = source.ConnectionStrings.ConnectionStrings[connection.Name];
                    if (kept != null && kept.ConnectionString != connection.ConnectionString)
                    {
                        connection.ConnectionString = kept.ConnectionString;
                    }
                }

                destination.Save(ConfigurationSaveMode.Modified);
                ProtectConfig(destinationPath);
            }
        }

        /// <summary>
        /// Protects the connection strings of the configuration file, as its
        /// AllowConnectionStringEncryption setting asks.
        /// </summary>
        public static void ProtectConfig(string path)
        {
            Exception error;
            if (ConnectionStringEncryptor.Encrypt(() => OpenConfig(path), c => c.Save(ConfigurationSaveMode.Modified), out error) == EncryptionResult.ERROR)
            {
                throw error;
            }
        }

        #endregion Public Methods

        #region Private Methods

        private static Configuration OpenConfig(string path)
        {
            return ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = path }, ConfigurationUserLevel.None);
        }

        #endregion Private Methods
    }
}
