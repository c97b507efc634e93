/*
 * Calls the Helios gateway client for one standing-data path and hands back its JSON, logging the
 * call. Any exception is logged and turned into null, so the lookup getters in the other
 * DataProvider parts only need an empty-string check.
 */
using System;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers;
using CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider
{
    public partial class DataProvider : IHeliosLookupsDataProvider
    {
        /// <summary>
        /// Static, so one logger serves every part of DataProvider. In this initializer
        /// GetCurrentMethod is the type initializer, whose DeclaringType is DataProvider.
        /// </summary>
        private static readonly CYRETIX.Common.Logging.ILoggingService Logger =
            new CYRETIX.Common.Logging.LoggerFactory()
                .GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private string FetchData(string requestKey)
        {
            string jsonResult;
            try
            {
                Logger.Debug(x => x.Message("Calling Helios gateway client GetStandingData with uri segment: {0}", requestKey));
                jsonResult = m_HeliosGatewayServiceClient.GetStandingData(requestKey);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to invoke {0}", requestKey).Exception(e));
                // A failure returns null instead of rethrowing, and callers do not cache it.
                return null;
            }
            return jsonResult;
        }
    }
}
