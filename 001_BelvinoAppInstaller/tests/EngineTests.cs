/*
 * Tests the Engine singleton against a real Subversion repository that the constructor builds with
 * the svnadmin and svn command-line tools, so both must be on the PATH. xUnit creates a new
 * instance for each test, so each test gets its own repository and working folders under a fresh
 * temp root, and Dispose removes that root through Engine.DeleteDirectory. The tests cover reading
 * a folder's revision, listing files still to be added, checkout and update through
 * SynchronizeFolder, the server's last revision, and deletion. Results come back as ErrorHandler
 * objects, read through HasErrors and FileStatuses.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Belvino.SvnUpdater;
using Xunit;

namespace Belvino.AppInstaller.Tests
{
    /// <summary>
    /// Engine against a file:// repository built per test: revision 1 holds a.txt, revision 2
    /// changes a.txt and adds sub/new.txt.
    /// </summary>
    public class EngineTests : IDisposable
    {
        #region Private Fields

        /// <summary>
        /// The Guid suffix keeps every instance's tree apart. The repo, seed, app and svn config
        /// folders all sit under this root, so deleting it once clears everything a test made.
        /// </summary>
        private readonly string m_root = Path.Combine(Path.GetTempPath(), "belvino-svn-" + Guid.NewGuid().ToString("N"));
        private readonly string m_url;
        /// <summary>
        /// The same Engine instance serves every test. Tests only hand it paths and URLs, so no
        /// state carries over between them except what is on disk.
        /// </summary>
        private readonly Engine m_engine = Engine.Instance;

        #endregion Private Fields

        #region Constructors

        public EngineTests()
        {
            string repo = Path.Combine(m_root, "repo");
            string wc = Path.Combine(m_root, "seed");
            m_url = new Uri(repo).AbsoluteUri;
            Directory.CreateDirectory(m_root);
            // The steps must run in this order: the repository must exist before checkout, and
            // each commit builds on the last. Revision 1 holds only a.txt ("one"); revision 2
            // changes it to "two" and adds sub/new.txt.
            Run("svnadmin", "create", repo);
            Svn("checkout", m_url, wc);
            File.WriteAllText(Path.Combine(wc, "a.txt"), "one\n");
            Svn("add", Path.Combine(wc, "a.txt"));
            Svn("commit", "-m", "r1", wc);
            File.WriteAllText(Path.Combine(wc, "a.txt"), "two\n");
            Directory.CreateDirectory(Path.Combine(wc, "sub"));
            File.WriteAllText(Path.Combine(wc, "sub", "new.txt"), "new\n");
            Svn("add", Path.Combine(wc, "sub"));
            Svn("commit", "-m", "r2", wc);
        }

        #endregion Constructors

        #region Tests

        [Fact]
        public void MissingOrPlainFolderIsNoWorkingCopyAndNoError()
        {
            // Covers two cases: a path that does not exist, and an existing directory that is not
            // a working copy.
            foreach (string folder in new[] { Path.Combine(m_root, "missing"), Directory.CreateDirectory(Path.Combine(m_root, "plain")).FullName })
            {
                long revision;
                string url;
                Assert.False(m_engine.GetLocalFolderRevision(folder, out revision, out url).HasErrors);
                // A revision of -1 with a null URL means "no working copy", and it is reported
                // without an error.
                Assert.Equal(-1, revision);
                Assert.Null(url);
            }
        }

        [Fact]
        public void CheckoutThenUpdateBringsTheNewFile()
        {
            string folder = Directory.CreateDirectory(Path.Combine(m_root, "app")).FullName;
            string newFile = Path.Combine("sub", "new.txt");
            // A folder that is not a working copy yet lists every file at the url.
            Assert.Equal(new[] { "a.txt", newFile }, m_engine.GetNewlyAddedFilePathes(null, null, folder, m_url).OrderBy(p => p));

            // The folder exists but is not a working copy, so this is a checkout at revision 1.
            // Empty and null credentials are both accepted, as the call at 134 shows.
            ErrorHandler res = m_engine.SynchronizeFolder("", "", folder, m_url, 1);
            Assert.False(res.HasErrors);
            Assert.Empty(res.FileStatuses);
            long revision;
            string url;
            m_engine.GetLocalFolderRevision(folder, out revision, out url);
            Assert.Equal(1, revision);
            Assert.Equal(m_url, url);
            // Only sub/new.txt is missing compared with the URL's latest revision. Paths are
            // relative to the folder and use the platform separator, which is why Path.Combine
            // builds the expected value.
            Assert.Equal(new[] { newFile }, m_engine.GetNewlyAddedFilePathes(null, null, folder, m_url));

            // The folder is now a working copy at revision 1, so the same call updates it to
            // revision 2.
            res = m_engine.SynchronizeFolder(null, null, folder, m_url, 2);
            Assert.False(res.HasErrors);
            Assert.Empty(res.FileStatuses);
            m_engine.GetLocalFolderRevision(folder, out revision, out url);
            Assert.Equal(2, revision);
            Assert.Equal("new\n", File.ReadAllText(Path.Combine(folder, newFile)));
            Assert.Empty(m_engine.GetNewlyAddedFilePathes(null, null, folder, m_url));
        }

        [Fact]
        public void LocalEditClashingWithUpdateEndsInFileStatuses()
        {
            // The folder is not created first. The write at 148 only works if SynchronizeFolder
            // created it during checkout.
            string folder = Path.Combine(m_root, "app");
            m_engine.SynchronizeFolder(null, null, folder, m_url, 1);
            // The base, the local copy and revision 2 all change the same line differently ("one"
            // to "local" versus "one" to "two"). The update therefore clashes, and Engine records
            // the clash in FileStatuses rather than as an error.
            File.WriteAllText(Path.Combine(folder, "a.txt"), "local\n");

            ErrorHandler res = m_engine.SynchronizeFolder(null, null, folder, m_url, 2);
            Assert.False(res.HasErrors);
            // Single() also asserts that exactly one status exists. FileName holds the full path.
            Assert.Equal(Path.Combine(folder, "a.txt"), res.FileStatuses.Single().FileName);
        }

        [Fact]
        public void LastServerRevisionAndUnreachableUrl()
        {
            long revision;
            Assert.False(m_engine.GetLastServerRevision("user", "secret", m_url, out revision).HasErrors);
            Assert.Equal(2, revision);

            string badUrl = m_url + "-missing";
            string folder = Path.Combine(m_root, "app");
            Assert.True(m_engine.GetLastServerRevision(null, null, badUrl, out revision).HasErrors);
            Assert.True(m_engine.SynchronizeFolder(null, null, folder, badUrl, 1).HasErrors);
            // An unreachable URL gives an empty list, not an exception.
            Assert.Empty(m_engine.GetNewlyAddedFilePathes(null, null, folder, badUrl));
        }

        [Fact]
        public void DeleteDirectoryRemovesWorkingCopy()
        {
            string folder = Path.Combine(m_root, "app");
            m_engine.SynchronizeFolder(null, null, folder, m_url, 2);
            // A read-only file is placed in the tree so the test shows that DeleteDirectory still
            // removes it.
            File.SetAttributes(Path.Combine(folder, "a.txt"), FileAttributes.ReadOnly);

            Assert.False(m_engine.DeleteDirectory(folder).HasErrors);
            Assert.False(Directory.Exists(folder));
        }

        #endregion Tests

        #region Helpers

        public void Dispose()
        {
            m_engine.DeleteDirectory(m_root);
        }

        private void Svn(params string[] args)
        {
            // --non-interactive stops svn from waiting on a prompt. --no-auth-cache and a
            // --config-dir under m_root keep the run away from the user's own svn settings and
            // credential store. --username gives the commits an author.
            Run("svn", new[] { "--non-interactive", "--no-auth-cache", "--config-dir", Path.Combine(m_root, "config"), "--username", "test" }.Concat(args).ToArray());
        }

        private static void Run(string exe, params string[] args)
        {
            // Each argument is wrapped in double quotes so temp paths with spaces stay one
            // argument.
            var startInfo = new ProcessStartInfo(exe, string.Join(" ", args.Select(a => "\"" + a + "\"")))
                            {
                                UseShellExecute = false,
                                RedirectStandardOutput = true,
                                RedirectStandardError = true
                            };
            using (Process process = Process.Start(startInfo))
            {
                // Stderr is read asynchronously while stdout is drained. Reading the two pipes one
                // after the other could hang if the child fills the one that is not being read.
                var errorTask = process.StandardError.ReadToEndAsync();
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // A nonzero exit fails the test, with the tool name and its stderr text in the
                // message.
                Assert.True(process.ExitCode == 0, exe + ": " + errorTask.Result);
            }
        }

        #endregion Helpers
    }
}
