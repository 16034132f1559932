/*
 * Tests SVNMergeUtils' file moves and its config merging inside a temp root that is unique to each
 * test instance and deleted recursively on Dispose. WriteFile creates any missing parent folders,
 * Config builds a minimal config file from raw appSettings and connectionStrings XML, and Open
 * reads a config file back the way the application would, so the asserts check the values the
 * application would see.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using Belvino.AppInstaller.InfoClasses;
using Belvino.AppInstaller.Utils;
using Xunit;

namespace Belvino.AppInstaller.Tests
{
    public class SVNMergeUtilsTests : IDisposable
    {
        private readonly string m_root = Path.Combine(Path.GetTempPath(), "belvino-merge-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Directory.Delete(m_root, true);
        }

        private string WriteFile(string relativePath, string text)
        {
            string path = Path.Combine(m_root, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        private static string Config(string appSettings, string connectionStrings)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>" + appSettings +
                   "</appSettings><connectionStrings>" + connectionStrings + "</connectionStrings></configuration>";
        }

        private static Configuration Open(string path)
        {
            // OpenMappedExeConfiguration treats any file path as an exe config, so a file of any
            // name can be read back.
            return ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = path }, ConfigurationUserLevel.None);
        }

        [Fact]
        public void RenameFile_AndGetAddedFilesInTemp_MoveFilesOutAndBack()
        {
            string product = Path.Combine(m_root, "product");
            string temp = Path.Combine(m_root, "temp");
            WriteFile(Path.Combine("product", "sub", "new.txt"), "local");
            string old = WriteFile(Path.Combine("temp", "old.txt"), "older");

            // RenameFile moves the file and returns its new path. The second call at 264 shows
            // that, with true, an existing destination (old.txt) is replaced by the moved content.
            string renamed = SVNMergeUtils.RenameFile(WriteFile(Path.Combine("product", "a.config"), "kept"), Path.Combine(temp, "a.config"), true);
            Assert.Equal("kept", File.ReadAllText(renamed));
            // The source is gone, so the file was moved, not copied.
            Assert.False(File.Exists(Path.Combine(product, "a.config")));
            SVNMergeUtils.RenameFile(WriteFile("b.txt", "newer"), old, true);
            Assert.Equal("newer", File.ReadAllText(old));

            // Relative paths are moved from product into temp, and missing parent folders are
            // created in temp. absent.txt does not exist in product and is skipped without an
            // error. The returned list is reused at 271.
            var addedLst = SVNMergeUtils.GetAddedFilesInTemp(new List<string> { Path.Combine("sub", "new.txt"), "absent.txt" }, product, temp);
            Assert.False(File.Exists(Path.Combine(product, "sub", "new.txt")));
            Assert.Equal("local", File.ReadAllText(Path.Combine(temp, "sub", "new.txt")));

            // Passing the same list with the folders swapped moves the files back, which is how
            // locally added files are restored.
            SVNMergeUtils.GetAddedFilesInTemp(addedLst, temp, product);
            Assert.Equal("local", File.ReadAllText(Path.Combine(product, "sub", "new.txt")));
        }

        [Fact]
        public void MergeConfigFile_CarriesKeptValuesIntoNewFile()
        {
            string kept = WriteFile("kept.config", Config(
                "<add key=\"AllowConnectionStringEncryption\" value=\"false\" /><add key=\"Server\" value=\"customer-srv\" /><add key=\"Obsolete\" value=\"x\" />",
                "<add name=\"Main\" connectionString=\"Data Source=customer-srv;Initial Catalog=Planner\" />"));
            string updated = WriteFile("VisualPlanner.exe.Config", Config(
                "<add key=\"AllowConnectionStringEncryption\" value=\"false\" /><add key=\"Server\" value=\"localhost\" /><add key=\"NewKey\" value=\"shipped\" />",
                "<add name=\"Main\" connectionString=\"Data Source=localhost;Initial Catalog=Planner\" /><add name=\"Reports\" connectionString=\"Data Source=localhost;Initial Catalog=Reports\" />"));

            // The asserts below show the merge rule. A key in both files takes the kept value
            // (Server). A key only in the updated file stays (NewKey). A key only in the kept file
            // is dropped (Obsolete). Connection strings follow the same rule by name (Main versus
            // Reports). The result is written into each destination file.
            SVNMergeUtils.MergeConfigFile(new MergeSchemeInfo { SourceFilePath = kept, DestinationFilePathLst = new List<string> { updated } });

            var config = Open(updated);
            Assert.Equal("customer-srv", config.AppSettings.Settings["Server"].Value);
            Assert.Equal("shipped", config.AppSettings.Settings["NewKey"].Value);
            Assert.Null(config.AppSettings.Settings["Obsolete"]);
            Assert.Equal("Data Source=customer-srv;Initial Catalog=Planner", config.ConnectionStrings.ConnectionStrings["Main"].ConnectionString);
            Assert.Equal("Data Source=localhost;Initial Catalog=Reports", config.ConnectionStrings.ConnectionStrings["Reports"].ConnectionString);
        }

        [Fact]
        public void ProtectConfig_WithoutEncryptionSetting_Throws()
        {
            // The appSettings lack AllowConnectionStringEncryption. ThrowsAny accepts any
            // exception type, and only the message is checked to name that key.
            string path = WriteFile("web.config", Config("<add key=\"Server\" value=\"localhost\" />", string.Empty));

            var ex = Assert.ThrowsAny<Exception>(() => SVNMergeUtils.ProtectConfig(path));
            Assert.Contains("AllowConnectionStringEncryption", ex.Message);
        }
    }
}
