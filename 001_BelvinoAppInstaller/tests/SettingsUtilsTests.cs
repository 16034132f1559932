/*
 * Tests SettingsUtils' reading of the settings XML. Before each test, the constructor writes a
 * file into the temp settings folder: customer ACME with two applications (one of them using the
 * old LocalPath attribute) and customer Contoso written last.
 */
using System;
using System.IO;
using Belvino.AppInstaller.Common;
using Xunit;

namespace Belvino.AppInstaller.Tests
{
    public class SettingsUtilsTests
    {
        /// <summary>
        /// These IDs are new on each run but shared by the XML written in the constructor and by
        /// the asserts.
        /// </summary>
        private static readonly Guid C_Planner = Guid.NewGuid();
        private static readonly Guid C_Portal = Guid.NewGuid();

        public SettingsUtilsTests()
        {
            // Touching TestSettingsFolder sets XDG_CONFIG_HOME before SettingsUtils first reads
            // its folder.
            TestSettingsFolder.Use();
            Directory.CreateDirectory(SettingsUtils.SettingsFolder);
            File.WriteAllText(SettingsUtils.SettingsFilePath,
                "<Settings>" +
                "<Customer Name=\"ACME\"><Application ID=\"" + C_Planner + "\">" +
                "<FolderInfo Folder=\"C:\\BELVINO\\Planner\" IsWizard=\"false\" /><FolderInfo Folder=\"d:\\apps\\planner\" IsWizard=\"true\" />" +
                "</Application><Application ID=\"" + C_Portal + "\"><FolderInfo LocalPath=\"C:\\Old\\Portal\" IsWizard=\"false\" /></Application></Customer>" +
                "<Customer Name=\"Contoso\"><Application ID=\"" + C_Planner + "\"><FolderInfo Folder=\"E:\\Planner\" IsWizard=\"false\" /></Application></Customer>" +
                "</Settings>");
        }

        [Fact]
        public void DeserializeSettings_ReadsFoldersOfTheCustomer_OldLocalPathToo()
        {
            // "acme" finds ACME, so the customer name is matched without regard to case. The
            // result maps each application ID to its folders, in file order.
            var settingLstDic = SettingsUtils.DeserializeSettings("acme");

            Assert.Equal(2, settingLstDic.Count);
            Assert.Equal(@"C:\BELVINO\Planner", settingLstDic[C_Planner][0].FolderPath);
            Assert.False(settingLstDic[C_Planner][0].IsWizard);
            Assert.Equal(@"d:\apps\planner", settingLstDic[C_Planner][1].FolderPath);
            Assert.True(settingLstDic[C_Planner][1].IsWizard);
            // The old LocalPath attribute is read like Folder.
            Assert.Equal(@"C:\Old\Portal", settingLstDic[C_Portal][0].FolderPath);

            // An unknown customer gives null, not an empty dictionary.
            Assert.Null(SettingsUtils.DeserializeSettings("Unknown"));
        }

        [Fact]
        public void GetLastCustomer_IsTheLastWritten_AndDefaultFolderFollowsProductName()
        {
            // The last Customer element in the file wins.
            Assert.Equal("Contoso", SettingsUtils.GetLastCustomer());
            Assert.Equal(@"C:\BELVINO\Planner", SettingsUtils.GetDefaultLocalFolder("Planner"));

            File.Delete(SettingsUtils.SettingsFilePath);
            // Without the file, both calls return null instead of throwing.
            Assert.Null(SettingsUtils.GetLastCustomer());
            Assert.Null(SettingsUtils.DeserializeSettings("ACME"));
        }
    }
}
