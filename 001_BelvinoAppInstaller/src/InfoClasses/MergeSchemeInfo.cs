using System.Collections.Generic;

namespace Belvino.AppInstaller.InfoClasses
{
    /// <summary>
    /// A configuration file kept across a sync: the file it is read from, and the files its
    /// settings are merged into.
    /// </summary>
    public class MergeSchemeInfo
    {
        public string SourceFilePath { get; set; }

        public List<string> DestinationFilePathLst { get; set; }
    }
}
