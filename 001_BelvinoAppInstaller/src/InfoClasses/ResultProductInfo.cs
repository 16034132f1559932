using System.Collections.Generic;

namespace Belvino.AppInstaller.InfoClasses
{
    /// <summary>
    /// The licensing server's answer to a customer lookup. When Result is false, Message tells
    /// why and the other members stay unset.
    /// </summary>
    public class ResultProductInfo
    {
        public bool Result { get; set; }

        public string Message { get; set; }

        public List<AppTileInfo> ProductLst { get; set; }

        public bool AllowUpdates { get; set; }

        public bool UpdateAll { get; set; }

        public bool BlockCustomizedUpdates { get; set; }

        public string CustomizedUpdatesPassword { get; set; }

        public List<string> AllowedReleaseLst { get; set; }

        public string InfoUrl { get; set; }
    }
}
