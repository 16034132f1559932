/*
 * Shared constants for the installer: message texts shown to the user, names of the settings
 * folder, file, XML elements and attributes, a default install folder, layout offsets, environment
 * labels and error-text colors. Every member is const or static readonly, so the class holds no
 * changing state. Const values are copied into the code that uses them at compile time, so
 * changing one means rebuilding that code too.
 */
using System.Linq;
using System.Windows.Media;

namespace Belvino.AppInstaller
{
    public class _const
    {
        public const string C_Message_Ok = "Ok";
        /// <summary>
        /// "\n" breaks these messages onto two lines when they are shown.
        /// </summary>
        public const string C_Message_NoProduct = "Your license is not active.\nPlease contact BELVINO Support";
        public const string C_Message_Version = "Product Updater is out of date.\nPlease contact BELVINO Support or download the latest version ";
        public const string C_Message_Admin = "Run this product under Administrator permissions";
        public const string C_Message_Cloud = "Cannot connect to the online licensing server.\nPlease try again or contact BELVINO Support.";
        public const string C_Message_Deserialize = "Unknown license format.\nPlease contact BELVINO Support";
        /// <summary>
        /// Each {0} is filled with string.Format; for example, C_Message_Process_Install with "ME"
        /// starts "An error occurred during the installation of ME."
        /// </summary>
        public const string C_Message_Process_Remove = "An error occurred during the uninstall of {0}.\nPlease contact BELVINO Support";
        public const string C_Message_Process_Repair = "An error occurred during the repair of {0}.\nPlease contact BELVINO Support";
        public const string C_Message_Process_Update = "An error occurred during the upgrade of {0}.\nPlease contact BELVINO Support";
        public const string C_Message_Process_Install = "An error occurred during the installation of {0}.\nPlease contact BELVINO Support";
        public const string C_Message_Process_Reinstall = "An error occurred during the reinstall of {0}.\nPlease contact BELVINO Support";
        public const string C_Message_Internal_Error = "Server internal error.\nPlease contact BELVINO Support";
        /// <summary>
        /// The two arguments are joined with no separator, so any separator must already be in {0};
        /// for example "C:\BELVINO\" and "ME" give "C:\BELVINO\ME_belvinoInstall.exe".
        /// </summary>
        public const string C_FileNameFormat = "{0}{1}_belvinoInstall.exe";
        public const string C_Settings_File_Folder_Belvino = "BELVINO";
        public const string C_Settings_File_Folder_AppInstaller = "Cute Installer";
        public const string C_Settings_File_Name = "settings.xml";
        public const string C_Settings_XML_Root_Customer = "Customer";
        public const string C_Settings_XML_Root = "Settings";
        public const string C_Settings_XML_AppTile_Name = "Application";
        public const string C_Settings_XML_Attribute_ID = "ID";
        public const string C_Settings_XML_Attribute_IsWizard = "IsWizard";
        public const string C_Settings_XML_Attribute_Name = "Name";
        public const string C_Settings_XML_FolderInfo_Name = "FolderInfo";
        public const string C_Settings_XML_Attribute_Folder_Old = "LocalPath";
        public const string C_Settings_XML_Attribute_Folder = "Folder";
        public const string C_Settings_XML_Key_AllowEncryption = "AllowConnectionStringEncryption";
        /// <summary>
        /// The verbatim string ends in a backslash, which C_FileNameFormat needs because it adds no
        /// separator of its own.
        /// </summary>
        public const string C_Default_Folder = @"C:\BELVINO\";
        public const double C_Offset_X = 50;
        public const double C_Offset_Y = 20;
        /// <summary>
        /// Takes one {0} argument, filled the same way as the process messages above.
        /// </summary>
        public const string C_Folder_Msg = "An installation of {0} has not been detected in the folder selected. Do you wish to proceed?";
        public const string C_Msg_Uninstall = "{0} has been installed by the Installation Wizard, please uninstall the application from the Control Panel";
        public const string C_Msg_Reinstall = "{0} has been installed by the Installation Wizard, please uninstall the application from the Control Panel and re-run the Installation Wizard";
        public const string C_URL_Privacy = "https://www.vendor.example/privacy/";
        public const string C_Path_WebConfig_ME = @"site\web.config";
        public const string C_Environment_Live = "Production";
        public const string C_Environment_Sandbox = "Sandbox";
        public const int C_Module_ME_ID = 2;

        /// <summary>
        /// These are static readonly, not const, because Color and SolidColorBrush cannot be
        /// compile-time constants. Static fields are set in the order they are written, so
        /// C_Color_ErrorText has its value before the brush below reads it.
        /// </summary>
        public static readonly Color C_Color_White = Colors.White;
        public static readonly Color C_Color_ErrorText = Color.FromRgb(255, 102, 107);
        /// <summary>
        /// A single brush instance is shared by every user and is never frozen here, so any change
        /// to its Color shows everywhere it is used.
        /// </summary>
        public static readonly SolidColorBrush C_Brush_ErrorText = new SolidColorBrush(C_Color_ErrorText);
    }
}
