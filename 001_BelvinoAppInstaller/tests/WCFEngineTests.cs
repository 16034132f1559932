/*
 * Hosts the stub LicenseUpdaterService in-process at the address of the first client endpoint in
 * the test config, so WCFEngine's real client calls reach it. Each test gets its own host, and
 * Dispose aborts it. The tests check how WCFEngine turns a refused request, and a server that
 * cannot be reached, into results, empty lists and a local log entry.
 */
extern alias stub;

using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using Belvino.AppInstaller.Common;
using Belvino.AppInstaller.Services;
using Xunit;

namespace Belvino.AppInstaller.Tests
{
    /// <summary>
    /// WCFEngine against the licensing-server stand-in, hosted at the endpoint of this project's
    /// App.config.
    /// </summary>
    public class WCFEngineTests : IDisposable
    {
        private readonly ServiceHost m_host;

        public WCFEngineTests()
        {
            TestSettingsFolder.Use();
            var clientSection = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            m_host = new ServiceHost(typeof(stub::Belvino.Stubs.LicenseUpdaterService), clientSection.Endpoints[0].Address);
            // The empty relative address makes the service listen at the base address itself. The
            // contract name must match the one the client uses.
            m_host.AddServiceEndpoint("Belvino.AppInstaller.ILicenseUpdater", new BasicHttpBinding(), string.Empty);
            m_host.Open();
        }

        public void Dispose()
        {
            // Abort ends the host without waiting, and it works even after a test has already
            // closed it, as at 427.
            m_host.Abort();
        }

        [Fact]
        public void GetProducts_RefusedLicense_ThenNoServer()
        {
            string market;
            var result = WCFEngine.GetProducts("ACME", "ACMEDOMAIN", "1.0.0.0", out market);
            Assert.False(result.Result);
            // A refused request gives the "no product" message.
            Assert.Equal(_const.C_Message_NoProduct, result.Message);

            // With the host closed, the endpoint cannot be reached, and the result switches to the
            // cloud message.
            m_host.Close();
            result = WCFEngine.GetProducts("ACME", "ACMEDOMAIN", "1.0.0.0", out market);
            Assert.False(result.Result);
            Assert.Equal(_const.C_Message_Cloud, result.Message);
        }

        [Fact]
        public void GetActions_RefusedIsEmptyList_AndStoreActionLogOnlyLogs()
        {
            AppTileInfo installedTile;
            // A refused request gives an empty list and a null installed tile.
            var actionLst = WCFEngine.GetActions(Guid.NewGuid(), -1, null, false, 2, "ACME", @"C:\BELVINO\Planner", out installedTile);
            Assert.Empty(actionLst);
            Assert.Null(installedTile);

            Guid appTileId = Guid.NewGuid();
            WCFEngine.StoreActionLog("ACME", "ACMEDOMAIN", "PC01", @"C:\BELVINO\Planner", appTileId, TileActionEnum.Install, null, null, null);
            // The test checks only that the tile ID reached log.txt in the settings folder.
            Assert.Contains(appTileId.ToString(), File.ReadAllText(Path.Combine(SettingsUtils.SettingsFolder, "log.txt")));
        }
    }
}
