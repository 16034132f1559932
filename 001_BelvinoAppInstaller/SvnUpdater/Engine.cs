using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Belvino.SvnUpdater
{
    /// <summary>
    /// Does the Subversion work through the svn command-line client, which must be on PATH. Every
    /// run is non-interactive and caches no credentials; a login or password that is null or empty
    /// is not passed at all.
    /// </summary>
    public class Engine
    {
        #region Private Fields

        private const string C_Svn_Exe = "svn";
        private const string C_Error_Not_Working_Copy = "E155007";

        private static readonly Engine m_instance = new Engine();

        #endregion Private Fields

        #region Constructors

        private Engine()
        {
        }

        #endregion Constructors

        #region Public Properties

        public static Engine Instance
        {
            get { return m_instance; }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Reads the revision and URL of the working copy in folder. A folder that is missing or is
        /// not a working copy is no error: revision is -1 and url null.
        /// </summary>
        public ErrorHandler GetLocalFolderRevision(string folder, out long revision, out string url)
        {
            revision = -1;
            url = null;
            try
            {
                if (Directory.Exists(folder))
                {
                    XElement entry = XDocument.Parse(RunSvn(null, null, null, "info", "--xml", folder)).Root.Element("entry");
                    revision = (long)entry.Attribute("revision");
                    url = (string)entry.Element("url");
                }
            }
            catch (Exception ex) when (ex.Message.Contains(C_Error_Not_Working_Copy))
            {
                // A plain folder: nothing is installed there yet.
            }
            catch (Exception ex)
            {
                return new ErrorHandler(ex);
            }

            return new ErrorHandler();
        }

        /// <summary>
        /// Reads the last revision of the repository at url; an unreachable url is an error.
        /// </summary>
        public ErrorHandler GetLastServerRevision(string login, string password, string url, out long revision)
        {
            revision = -1;
            try
            {
                revision = (long)XDocument.Parse(RunSvn(null, login, password, "info", "--xml", url)).Root.Element("entry").Attribute("revision");
            }
            catch (Exception ex)
            {
                return new ErrorHandler(ex);
            }

            return new ErrorHandler();
        }

        /// <summary>
        /// Lists the files at url that the working copy in folder does not hold yet, as paths
        /// relative to folder. When folder is not a working copy, that is every file at url. Never
        /// null: when svn fails, for example on an unreachable url, the list is empty.
        /// </summary>
        public List<string> GetNewlyAddedFilePathes(string login, string password, string folder, string url)
        {
            var pathLst = new List<string>();
            try
            {
                var versionedLst = new HashSet<string>();
                long revision;
                string localUrl;
                GetLocalFolderRevision(folder, out revision, out localUrl);
                if (revision >= 0)
                {
                    versionedLst.UnionWith(XDocument.Parse(RunSvn(folder, null, null, "info", "--xml", "-R", ".")).Root.Elements("entry")
                                                    .Select(e => ToLocalPath((string)e.Attribute("path"))));
                }

                pathLst = XDocument.Parse(RunSvn(null, login, password, "list", "--xml", "-R", url)).Descendants("entry")
                                   .Where(e => (string)e.Attribute("kind") == "file")
                                   .Select(e => ToLocalPath((string)e.Element("name")))
                                   .Where(p => !versionedLst.Contains(p))
                                   .ToList();
            }
            catch (Exception)
            {
                // The list is still empty here: it is only filled once svn list has answered.
            }

            return pathLst;
        }

        /// <summary>
        /// Checks url out at revision into a folder that is not a working copy yet, else updates the
        /// working copy to revision. Paths left in conflict go to FileStatuses; a failed svn run is
        /// an error.
        /// </summary>
        public ErrorHandler SynchronizeFolder(string login, string password, string folder, string url, long revision)
        {
            long localRevision;
            string localUrl;
            ErrorHandler res = GetLocalFolderRevision(folder, out localRevision, out localUrl);
            try
            {
                if (!res.HasErrors)
                {
                    string rev = revision.ToString(CultureInfo.InvariantCulture);
                    if (localRevision < 0)
                    {
                        RunSvn(null, login, password, "checkout", "-r", rev, url, folder);
                    }
                    else
                    {
                        RunSvn(null, login, password, "update", "-r", rev, "--accept", "postpone", folder);
                    }

                    foreach (XElement status in XDocument.Parse(RunSvn(null, null, null, "status", "--xml", folder)).Descendants("wc-status"))
                    {
                        if ((string)status.Attribute("item") == "conflicted" || (string)status.Attribute("props") == "conflicted"
                            || (string)status.Attribute("tree-conflicted") == "true")
                        {
                            res.FileStatuses.Add(new FileStatus { FileName = (string)status.Parent.Attribute("path") });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                res = new ErrorHandler(ex);
            }

            return res;
        }

        /// <summary>
        /// Deletes the whole folder, read-only files included. A missing folder is no error.
        /// </summary>
        public ErrorHandler DeleteDirectory(string folder)
        {
            try
            {
                if (Directory.Exists(folder))
                {
                    foreach (string path in Directory.GetFileSystemEntries(folder, "*", SearchOption.AllDirectories))
                    {
                        File.SetAttributes(path, File.GetAttributes(path) & ~FileAttributes.ReadOnly);
                    }

                    Directory.Delete(folder, true);
                }
            }
            catch (Exception ex)
            {
                return new ErrorHandler(ex);
            }

            return new ErrorHandler();
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Runs svn and returns what it printed. A non-zero exit throws with svn's error text, which
        /// starts with the error code (E155007 and the like).
        /// </summary>
        private static string RunSvn(string workingDirectory, string login, string password, params string[] args)
        {
            var argLst = new List<string> { "--non-interactive", "--no-auth-cache" };
            if (!string.IsNullOrEmpty(login))
            {
                argLst.Add("--username");
                argLst.Add(login);
            }

            // The password goes through standard input so it never shows in the process list.
            bool hasPassword = !string.IsNullOrEmpty(password);
            if (hasPassword)
            {
                argLst.Add("--password-from-stdin");
            }
            argLst.AddRange(args);

            var startInfo = new ProcessStartInfo(C_Svn_Exe, string.Join(" ", argLst.Select(QuoteArgument)))
                            {
                                WorkingDirectory = workingDirectory ?? string.Empty,
                                UseShellExecute = false,
                                CreateNoWindow = true,
                                RedirectStandardInput = true,
                                RedirectStandardOutput = true,
                                RedirectStandardError = true,
                                StandardOutputEncoding = Encoding.UTF8,
                                StandardErrorEncoding = Encoding.UTF8
                            };

            using (Process process = Process.Start(startInfo))
            {
                if (hasPassword)
                {
                    process.StandardInput.WriteLine(password);
                }
                process.StandardInput.Close();

                var errorTask = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new Exception(errorTask.Result.Trim());
                }

                return output;
            }
        }

        /// <summary>
        /// Quotes one argument by the Windows command-line convention: backslashes before a quote
        /// or at the end are doubled, so C:\Apps\ still arrives as C:\Apps\.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            string escaped = Regex.Replace(value ?? string.Empty, @"(\\*)""", "$1$1\\\"");
            escaped = Regex.Replace(escaped, @"(\\+)$", "$1$1");
            return "\"" + escaped + "\"";
        }

        private static string ToLocalPath(string svnPath)
        {
            return svnPath.Replace('/', Path.DirectorySeparatorChar);
        }

        #endregion Private Methods
    }
}
