using System;
using System.Collections.Generic;

namespace Belvino.SvnUpdater
{
    /// <summary>
    /// The outcome of an Engine call: the exception that stopped it, if any, and the paths left in
    /// conflict. Conflicts alone do not count as errors.
    /// </summary>
    public class ErrorHandler
    {
        #region Constructors

        public ErrorHandler()
        {
            FileStatuses = new List<FileStatus>();
        }

        public ErrorHandler(Exception ex)
            : this()
        {
            InnerException = ex;
        }

        /// <summary>
        /// The message says what was being done; ex stays as the cause beneath it.
        /// </summary>
        public ErrorHandler(Exception ex, string message)
            : this(new Exception(message, ex))
        {
        }

        #endregion Constructors

        #region Public Properties

        public bool HasErrors
        {
            get { return InnerException != null; }
        }

        public Exception InnerException { get; private set; }

        public List<FileStatus> FileStatuses { get; private set; }

        #endregion Public Properties
    }
}
