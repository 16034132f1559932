using System;
using System.IO;

namespace Belvino.AppInstaller.Tests
{
    /// <summary>
    /// Points the installer's settings folder (ApplicationData, which Mono reads from
    /// XDG_CONFIG_HOME) at one temporary folder of this test run, never the machine's real one.
    /// </summary>
    static class TestSettingsFolder
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "belvino-settings-" + Guid.NewGuid().ToString("N"));

        static TestSettingsFolder()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Root);
        }

        public static void Use()
        {
            Directory.CreateDirectory(Root);
        }
    }
}
