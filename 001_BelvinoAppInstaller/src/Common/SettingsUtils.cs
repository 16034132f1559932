/*
 * Keeps per-customer folder choices in an XML file under the user's roaming application data
 * folder. SerializeSettings collects each tile's SettingLst by product ID and hands it to
 * WriteSettings, which drops every element of that customer and appends a fresh one.
 * GetLastCustomer and DeserializeSettings both take the last matching element, so the latest write
 * wins. LoadSettings yields null when no file exists, and each reader turns that into a null or
 * empty result. The file is the only shared state, and every call reloads it from disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Belvino.AppInstaller.Controls;
using Belvino.AppInstaller.InfoClasses;

namespace Belvino.AppInstaller.Common
{
    /// <summary>
    /// Keeps the folder choices of each customer in settings.xml: one Customer element per
    /// customer, the last one written being the last customer used.
    /// </summary>
    public static class SettingsUtils
    {
        #region Public Properties

        public static string SettingsFolder
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    _const.C_Settings_File_Folder_Belvino, _const.C_Settings_File_Folder_AppInstaller);
            }
        }

        public static string SettingsFilePath
        {
            get { return Path.Combine(SettingsFolder, _const.C_Settings_File_Name); }
        }

        #endregion Public Properties

        #region Public Methods

        public static string GetLastCustomer()
        {
            XDocument doc = LoadSettings();
            // Any Customer element counts, whatever its name. With no file, or no customer saved
            // yet, the result is null.
            XElement customerElement = doc == null ? null : doc.Root.Elements(_const.C_Settings_XML_Root_Customer).LastOrDefault();

            return customerElement == null ? null : (string)customerElement.Attribute(_const.C_Settings_XML_Attribute_Name);
        }

        public static void SerializeSettings(List<ProductTile> appTileLst, string customer)
        {
            var settingLstDic = new Dictionary<Guid, List<SettingsInfo>>();
            foreach (var tile in appTileLst)
            {
                // This is indexer assignment, so when two tiles have the same product ID only the
                // later tile's list is kept.
                settingLstDic[tile.Product.ID] = tile.SettingLst;
            }

            WriteSettings(settingLstDic, customer);
        }

        /// <summary>
        /// Returns the saved folders of each product of the customer, or null when nothing is
        /// saved for that customer.
        /// </summary>
        public static Dictionary<Guid, List<SettingsInfo>> DeserializeSettings(string customer)
        {
            // A missing file gives an empty match list, so this also returns null.
            XElement customerElement = FindCustomers(LoadSettings(), customer).LastOrDefault();
            if (customerElement == null)
            {
                return null;
            }

            var settingLstDic = new Dictionary<Guid, List<SettingsInfo>>();
            foreach (var appElement in customerElement.Elements(_const.C_Settings_XML_AppTile_Name))
            {
                // Older files name the folder attribute LocalPath.
                var settingLst = appElement.Elements(_const.C_Settings_XML_FolderInfo_Name)
                    .Select(f => new SettingsInfo((string)f.Attribute(_const.C_Settings_XML_Attribute_Folder) ?? (string)f.Attribute(_const.C_Settings_XML_Attribute_Folder_Old),
                                                  (bool?)f.Attribute(_const.C_Settings_XML_Attribute_IsWizard) ?? false))
                    .Where(set => set.FolderPath != null).ToList();

                // A product with no folder left counts as not saved, so it gets the default one.
                if (settingLst.Count > 0)
                {
                    // A missing or malformed ID attribute makes Guid.Parse throw, which fails the
                    // whole call. A repeated ID overwrites the earlier entry.
                    settingLstDic[Guid.Parse((string)appElement.Attribute(_const.C_Settings_XML_Attribute_ID))] = settingLst;
                }
            }

            return settingLstDic;
        }

        public static string GetDefaultLocalFolder(string productName)
        {
            // This is plain concatenation, not Path.Combine, so any separator between the folder
            // and the name must already be part of the constant.
            return _const.C_Default_Folder + productName;
        }

        public static string NormalizeFolderPath(string path)
        {
            // For example, "  C:\Apps\Tool\ " becomes "C:\Apps\Tool". Every trailing slash or
            // backslash is removed, so "C:\" becomes "C:". A null path throws.
            return path.Trim().TrimEnd('\\', '/');
        }

        #endregion Public Methods

        #region Internal Methods

        /// <summary>
        /// Replaces the customer's element with the given folders and writes it last.
        /// </summary>
        internal static void WriteSettings(Dictionary<Guid, List<SettingsInfo>> settingLstDic, string customer)
        {
            XDocument doc = LoadSettings() ?? new XDocument(new XElement(_const.C_Settings_XML_Root));
            // The extension Remove detaches every match, so earlier entries that differ only in
            // case or surrounding spaces are dropped too.
            FindCustomers(doc, customer).Remove();

            // The new element is appended after all other customers, so it becomes the last one,
            // and the name is stored as given, untrimmed. A product with an empty list still gets
            // an element with no folders, which DeserializeSettings later skips.
            doc.Root.Add(new XElement(_const.C_Settings_XML_Root_Customer,
                new XAttribute(_const.C_Settings_XML_Attribute_Name, customer),
                settingLstDic.Select(pair => new XElement(_const.C_Settings_XML_AppTile_Name,
                    new XAttribute(_const.C_Settings_XML_Attribute_ID, pair.Key),
                    pair.Value.Select(set => new XElement(_const.C_Settings_XML_FolderInfo_Name,
                        new XAttribute(_const.C_Settings_XML_Attribute_Folder, set.FolderPath),
                        new XAttribute(_const.C_Settings_XML_Attribute_IsWizard, set.IsWizard)))))));

            Directory.CreateDirectory(SettingsFolder);
            doc.Save(SettingsFilePath);
        }

        #endregion Internal Methods

        #region Private Methods

        private static XDocument LoadSettings()
        {
            // A file that is not well-formed XML makes XDocument.Load throw to the caller.
            return File.Exists(SettingsFilePath) ? XDocument.Load(SettingsFilePath) : null;
        }

        /// <summary>
        /// Customer names are compared trimmed and case-insensitively, as typed in the main window.
        /// </summary>
        private static List<XElement> FindCustomers(XDocument doc, string customer)
        {
            if (doc == null || customer == null)
            {
                return new List<XElement>();
            }

            // For example, a stored name " North " matches "north".
            return doc.Root.Elements(_const.C_Settings_XML_Root_Customer)
                .Where(c => string.Equals(((string)c.Attribute(_const.C_Settings_XML_Attribute_Name) ?? string.Empty).Trim(), customer.Trim(), StringComparison.OrdinalIgnoreCase))
                .ToList();
        }

        #endregion Private Methods
    }
}
