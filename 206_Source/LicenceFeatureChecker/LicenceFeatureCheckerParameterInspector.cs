/*
 * Parameter inspector that checks, before each dispatched call, that the licence fetched from the
 * licence service includes the configured module. Otherwise it aborts the call with a typed SOAP
 * fault. No licence is cached, so every call makes a fresh request to the licence service.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Licence;
using CYRETIX.Sequoia.Server.Client.LicenceService;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;

namespace CYRETIX.Sequoia.Service.Common.LicenceFeatureChecker
{
    public class LicenceFeatureCheckerParameterInspector : IParameterInspector
    {
        private readonly string m_ModuleName;
        private readonly ILicenceServiceClient m_LicenceServiceClient;

        public LicenceFeatureCheckerParameterInspector(string moduleName, ILicenceServiceClient licenceServiceClient)
        {
            m_ModuleName = moduleName;
            m_LicenceServiceClient = licenceServiceClient;
        }

        [FaultContract(typeof(LicenceFeatureUnavailableFault))]
        public object BeforeCall(string operationName, object[] inputs)
        {
            Logger.Debug("Re-checking licence...");
            // A null licence is taken to mean the licence server could not be reached.
            ISequoiaLicence sequoiaLicence = m_LicenceServiceClient.GetLicence();

            if (sequoiaLicence == null)
            {
                var errorMessage = string.Format("Unable to contact licencing server to verify licence for [{0}]", m_ModuleName);
                var faultReason = new FaultReason(errorMessage);
                var faultDetail = new LicenceFeatureUnavailableFault
                {
                    ErrorMessage = errorMessage,
                };

                // Throwing a FaultException<T> from BeforeCall stops the operation before it runs
                // and sends the fault, with its detail, back to the client.
                var ex = new FaultException<LicenceFeatureUnavailableFault>(faultDetail, faultReason);
                Logger.Error(x => x.Message("Error Occurred: [{0}]", errorMessage).Exception(ex));
                throw ex;
            }

            // The module name comes from the attribute's mapping, so a spelling difference from
            // the licence data refuses the call just as an unlicensed module does.
            if (!sequoiaLicence.ModuleNames.Contains(m_ModuleName))
            {
                var errorMessage = string.Format("Module [{0}] is not Licensed", m_ModuleName);
                var faultReason = new FaultReason(errorMessage);
                var faultDetail = new LicenceFeatureUnavailableFault
                {
                    ErrorMessage = errorMessage,
                };

                var ex = new FaultException<LicenceFeatureUnavailableFault>(faultDetail, faultReason);
                Logger.Error(x => x.Message("Error Occurred: [{0}]", errorMessage).Exception(ex));
                throw ex;
            }

            // No correlation state is needed because AfterCall does nothing.
            return null;
        }

        public void AfterCall(string operationName, object[] outputs, object returnValue, object correlationState)
        { }

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService((System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));
    }
}
