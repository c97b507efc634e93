using System;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Server.Client.DataWarehouseService;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Contracts.DataWarehouseService.DataContracts;

namespace CYRETIX.Sequoia.DeclarationService
{
    /// <summary>
    /// Members that the pieces of the declaration service call and that no piece holds (written from their callers,
    /// after the same members of the job costing and CDS declaration services).
    /// </summary>
    public partial class DeclarationService
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>The sub-division of an arrived import declaration (IMD is the pre-lodged, not arrived, one).</summary>
        private const string ArrivedSubDivision = "IMA";

        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            var result = context.GetCredential(DomainEntitiesProvider);
            if (result == null)
                Logger.Debug("No Credentials found in the request headers.");

            return result;
        }

        /// <summary>
        /// Asks the data warehouse service to import the declaration again.
        /// </summary>
        private void UpdateDataWarehouse(Guid declarationId, bool forceUpdate)
        {
            Logger.Debug(x => x.Message("Invoking DataWarehouseServiceClient to import declaration with declaration ID matching: {0}", declarationId));

            var dataWarehouseClient = new DataWarehouseServiceClient(Properties.Settings.Default.DataWarehouseEndpointName);
            dataWarehouseClient.ImportData(new DataWarehouseImportRequest
                                           {
                                               ImportType = "DeclarationFind",
                                               ForceUpdate = forceUpdate,
                                               ModifiedDateTime = DateTime.Now,
                                               RecordIdentifier = declarationId
                                           });
        }

        /// <summary>
        /// Marks a pre-lodged road declaration as arrived: its sub-division becomes the arrived one, with the transport
        /// that brought the goods, recorded as an amendment by the calling user.
        /// </summary>
        private void UpdateDeclarationForArrival(IEntityIdentifier declarationIdentifier, string transportId, ICountryLookup transportCountry)
        {
            var subDivision = m_LookupService.GetSingleLookup<ISubDivisionLookup>("SubDivision = '{0}'", ArrivedSubDivision);
            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            Logger.Debug(x => x.Message("Invoking Declaration data provider to UpdateDeclarationForArrival for Declaration ID [{0}]", declarationIdentifier.Id));
            DataProvider.UpdateDeclarationForArrival(declarationIdentifier.Id, credential.UserId, subDivision.Id,
                transportCountry == null ? (Guid?)null : transportCountry.Id, transportId, "Goods arrived");
        }
    }
}
