/*
 * Marks a WCF operation as needing a licensed module: applying the attribute attaches a parameter
 * inspector that checks the licence before every call. The constructor maps the LicenceModule
 * value to the module name as it appears in the licence's module list. One licence service client,
 * built once in the static constructor from a named Unity container and endpoint configuration, is
 * shared by every instance and inspector.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Common.Enums;
using CYRETIX.Sequoia.Server.Client.LicenceService;
using Microsoft.Practices.Unity;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;

namespace CYRETIX.Sequoia.Service.Common.LicenceFeatureChecker
{
    public class LicenceFeatureCheckerAttribute : Attribute, IOperationBehavior
    {
        private readonly string m_ModuleName;

        public LicenceFeatureCheckerAttribute(LicenceModule licenceModule)
        {
            // The inspector compares these strings with the licence's module names, so they must
            // match those spellings. An unmapped enum value throws when the attribute is
            // constructed.
            switch (licenceModule)
            {
                case LicenceModule.CFSP:
                    m_ModuleName = "CFSP";
                    break;
                case LicenceModule.CustomsWarehousing:
                    m_ModuleName = "Customs Warehousing";
                    break;
                case LicenceModule.Tariff:
                    m_ModuleName = "Tariff";
                    break;
                case LicenceModule.TariffVolume1And3:
                    m_ModuleName = "Tariff Vol 1 & 3";
                    break;
                case LicenceModule.WorksheetImport:
                    m_ModuleName = "WorksheetImport";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("licenceModule");
            }
        }

        public void Validate(OperationDescription operationDescription)
        { }

        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
            // Acts on the service side only; the validation, client and binding hooks do nothing.
            dispatchOperation.ParameterInspectors.Add(new LicenceFeatureCheckerParameterInspector(m_ModuleName, ServiceClient));
        }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        { }

        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
        { }

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService((System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));
        private static readonly ILicenceServiceClient ServiceClient;

        static LicenceFeatureCheckerAttribute()
        {
            // If resolution or client construction throws here, the type fails to initialize, and
            // every later use of the attribute fails as well.
            IDomainEntitiesProvider domainEntitiesProvider = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll").Resolve<IDomainEntitiesProvider>();
            ServiceClient = new LicenceServiceClient("endPointLicenceServiceNetTcp", domainEntitiesProvider);
        }
    }
}
