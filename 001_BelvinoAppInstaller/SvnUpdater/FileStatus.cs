namespace Belvino.SvnUpdater
{
    /// <summary>
    /// A path that svn left in conflict after a checkout or update.
    /// </summary>
    public class FileStatus
    {
        #region Public Properties

        public string FileName { get; set; }

        #endregion Public Properties
    }
}
