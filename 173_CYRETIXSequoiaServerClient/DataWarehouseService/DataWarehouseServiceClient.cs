/*
 * Forwards data-warehouse requests to a remote IDataWarehouseService. Each public method gets a
 * fresh proxy from the ServiceClient base, makes one call and disposes the proxy if it implements
 * IDisposable. ImportData and ImportAllData pass the caller's request through unchanged.
 * DeleteCdsDeclaration builds its own request, converting a domain identifier to its transfer form
 * with ToDto.
 */
namespace CYRETIX.Sequoia.Server.Client.DataWarehouseService
{
    using System;
    using System.Reflection;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Service.Contracts.DataWarehouseService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.DataWarehouseService.ServiceContracts;
    using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

    public class DataWarehouseServiceClient : ServiceClient<IDataWarehouseService>
    {
        /// <summary>
        /// Static, so every instance shares one logger, named by reflection after the declaring
        /// type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public DataWarehouseServiceClient(string configurationEndPointName)
            : base(configurationEndPointName)
        {
            Logger.DebugFormat("Creating a new DataWarehouseServiceClient using endpoint name:[{0}]", configurationEndPointName);
        }

        public void ImportData(DataWarehouseImportRequest request)
        {
            IDataWarehouseService service = GetProxy();

            // The as-cast yields null when the proxy is not IDisposable, and a using over null
            // skips disposal instead of throwing.
            using (service as IDisposable)
            {
                service.ImportData(request);
            }
        }

        public void ImportAllData(DataWarehouseImportAllRequest request)
        {
            IDataWarehouseService service = GetProxy();

            using (service as IDisposable)
            {
                service.ImportAllData(request);
            }
        }

        public void DeleteCdsDeclaration(IEntityIdentifier cdsDeclarationEntityIdentifier)
        {
            IDataWarehouseService service = GetProxy();

            using (service as IDisposable)
            {
                // The request is mapped inside the using, after the proxy exists, so the proxy is
                // still disposed if the ToDto conversion throws.
                var request = new DeleteDataWarehouseCdsDeclarationRequest
                {
                    CdsDeclarationIdentifier = cdsDeclarationEntityIdentifier.ToDto()
                };

                service.DeleteCdsDeclaration(request);
            }
        }
    }
}
