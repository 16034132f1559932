namespace Belvino.AppInstaller.InfoClasses
{
    /// <summary>
    /// A folder chosen for a product, and whether the product there was installed by the
    /// Installation Wizard.
    /// </summary>
    public class SettingsInfo
    {
        public string FolderPath { get; set; }

        public bool IsWizard { get; set; }

        public SettingsInfo(string folderPath, bool isWizard)
        {
            FolderPath = folderPath;
            IsWizard = isWizard;
        }
    }
}
