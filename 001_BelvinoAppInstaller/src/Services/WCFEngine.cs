using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml;
using Belvino.AppInstaller.Common;
using Belvino.AppInstaller.InfoClasses;

namespace Belvino.AppInstaller.Services
{
    /// <summary>
    /// Calls the licensing server through a LicenseUpdaterClient made from the endpoint in
    /// App.config, one client per call.
    /// </summary>
    public static class WCFEngine
    {
        #region Private Fields

        /// <summary>
        /// The server's refusals of the customer, product or licence; any other fault code is its
        /// internal error.
        /// </summary>
        private static readonly ErrorCode[] m_refusalCodeLst =
        {
            ErrorCode.NoCustomer, ErrorCode.NoProduct, ErrorCode.NoRelease, ErrorCode.NoLicense, ErrorCode.NoProductForCustomer
        };

        #endregion Private Fields

        #region Public Methods

        /// <summary>
        /// Never returns null: when Result is false, Message holds the text of _const to show.
        /// </summary>
        public static ResultProductInfo GetProducts(string customer, string domain, string version, out string market)
        {
            ResultProductInfo result = new ResultProductInfo();
            LicenseUpdaterClient client = null;
            market = null;
            try
            {
                client = new LicenseUpdaterClient();

                bool isAppInstallerCorrect, blockCustomizedUpdates, updateAll;
                string[] allowedReleaseLst;
                string customizedUpdatesPassword;
                AppTileInfo[] data;
                bool allowUpdates = client.GetCustomerAppTiles(version, customer, domain, out isAppInstallerCorrect, out allowedReleaseLst,
                    out blockCustomizedUpdates, out customizedUpdatesPassword, out data, out market, out updateAll);

                if (!isAppInstallerCorrect)
                {
                    result.Message = _const.C_Message_Version;
                }
                else if (data == null || data.Length == 0)
                {
                    result.Message = _const.C_Message_NoProduct;
                }
                else
                {
                    // Nothing in the answer carries InfoUrl, so it stays null.
                    result.Result = true;
                    result.Message = _const.C_Message_Ok;
                    result.ProductLst = data.ToList();
                    result.AllowUpdates = allowUpdates;
                    result.UpdateAll = updateAll;
                    result.BlockCustomizedUpdates = blockCustomizedUpdates;
                    result.CustomizedUpdatesPassword = customizedUpdatesPassword;
                    result.AllowedReleaseLst = allowedReleaseLst == null ? new List<string>() : allowedReleaseLst.ToList();
                }
            }
            catch (Exception ex)
            {
                result.Message = GetErrorMessage(ex);
            }
            finally
            {
                CloseClient(client);
            }

            return result;
        }

        /// <summary>
        /// Runs on a tile's worker thread: a failure is logged and gives an empty list and no
        /// installed tile, so the tile offers no actions.
        /// </summary>
        public static List<AppTileActionInfo> GetActions(Guid appTileId, long localRevision, string localSvnUrl, bool isSvnUrlSame, long serverRevision, string customer, string installPath, out AppTileInfo installedTile)
        {
            List<AppTileActionInfo> actionLst = new List<AppTileActionInfo>();
            LicenseUpdaterClient client = null;
            installedTile = null;
            try
            {
                client = new LicenseUpdaterClient();

                AppTileActionInfo[] data;
                installedTile = client.GetAppTileActions(appTileId, localRevision, localSvnUrl, customer, installPath, isSvnUrlSame,
                    Environment.MachineName, serverRevision, out data);

                if (data != null)
                {
                    actionLst.AddRange(data);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLog(string.Format("\nException on GetActions of {0}:\n{1}", appTileId, ex.Message), ex);
            }
            finally
            {
                CloseClient(client);
            }

            return actionLst;
        }

        /// <summary>
        /// Runs inside a dispatcher callback, so a failure is only logged.
        /// </summary>
        public static void StoreActionLog(string customer, string domain, string pcName, string installPath, Guid appTileId, TileActionEnum action, SvnRevisionInfo prevRevision, SvnRevisionInfo nextRevision, string environment)
        {
            LicenseUpdaterClient client = null;
            try
            {
                client = new LicenseUpdaterClient();
                client.StoreActionHistoryLog(action, appTileId, domain, installPath, customer, pcName, environment, nextRevision, prevRevision,
                    Environment.UserName);
            }
            catch (Exception ex)
            {
                Logger.WriteLog(string.Format("\nException on StoreActionLog of {0}:\n{1}", appTileId, ex.Message), ex);
            }
            finally
            {
                CloseClient(client);
            }
        }

        #endregion Public Methods

        #region Private Methods

        private static string GetErrorMessage(Exception ex)
        {
            FaultException<ResultDescription> fault = ex as FaultException<ResultDescription>;
            if (fault != null)
            {
                return m_refusalCodeLst.Contains(fault.Detail.ErrorCode) ? _const.C_Message_NoProduct : _const.C_Message_Internal_Error;
            }
            // An untyped fault is an error the server did not describe.
            if (ex is FaultException)
            {
                return _const.C_Message_Internal_Error;
            }
            // The server answered, but not with a message that can be read.
            if (ex is SerializationException || ex is XmlException || ex is ProtocolException
                || ex.InnerException is SerializationException || ex.InnerException is XmlException)
            {
                return _const.C_Message_Deserialize;
            }

            return _const.C_Message_Cloud;
        }

        /// <summary>
        /// A faulted client, or one whose Close fails, is aborted instead.
        /// </summary>
        private static void CloseClient(LicenseUpdaterClient client)
        {
            if (client == null)
            {
                return;
            }

            try
            {
                if (client.State == CommunicationState.Faulted)
                {
                    client.Abort();
                }
                else
                {
                    client.Close();
                }
            }
            catch (CommunicationException)
            {
                client.Abort();
            }
            catch (TimeoutException)
            {
                client.Abort();
            }
        }

        #endregion Private Methods
    }
}
