/*
 * Builds a view object for a safety and security declaration by wrapping the declaration and
 * filling in three option lists. Payment methods come from the CDS declaration service client,
 * which is resolved at construction. Transport modes and specific circumstance types come from the
 * entity lookup service, are cast to their lookup interfaces and are turned into lists. Each
 * BuildViewObject call fetches all three lists again.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.ViewObjectBuilder
{
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CdsService;

    public class SafetyAndSecurityDeclarationViewObjectBuilder
        : ISafetyAndSecurityDeclarationViewObjectBuilder
    {
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

        private readonly ISequoiaEntityLookupService m_LookupService;

        public SafetyAndSecurityDeclarationViewObjectBuilder(
            IServiceClientFactory serviceClientFactory,
            ISequoiaEntityLookupService lookupService)
        {
            this.m_LookupService = lookupService;
            // The service client is resolved once here and reused for every build.
            this.m_CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
        }

        public SafetyAndSecurityDeclarationViewObject BuildViewObject(
            ISafetyAndSecurityDeclaration safetyAndSecurityDeclaration)
        {
            // The view object wraps the given declaration, and the Setup calls then attach the
            // option lists before it is returned.
            var safetyAndSecurityDeclarationViewObject = new SafetyAndSecurityDeclarationViewObject(safetyAndSecurityDeclaration);

            safetyAndSecurityDeclarationViewObject.SetupTransportChargesMethodOfPayments(
                this.m_CdsDeclarationServiceClient.GetTransportChargesMethodOfPayments());
            safetyAndSecurityDeclarationViewObject.SetupTransportModes(this.GetSafetyAndSecurityTransportModeLookups());
            safetyAndSecurityDeclarationViewObject.SetupSpecificCircumstanceTypes(this.GetSafetyAndSecuritySpecificCircumstanceLookups());

            return safetyAndSecurityDeclarationViewObject;
        }

        private IList<ISafetyAndSecurityTransportModeLookup> GetSafetyAndSecurityTransportModeLookups()
        {
            // The lookup is chosen by interface type and given a query built from an empty string.
            // Cast throws if any returned item does not implement the interface, and ToList makes
            // the result a fixed list.
            return this.m_LookupService.Lookup(
                typeof(ISafetyAndSecurityTransportModeLookup),
                new SequoiaQuery(string.Empty)).Cast<ISafetyAndSecurityTransportModeLookup>().ToList();
        }

        private IList<ISafetyAndSecuritySpecificCircumstanceTypeLookup> GetSafetyAndSecuritySpecificCircumstanceLookups()
        {
            // Follows the transport mode pattern above, for specific circumstance types.
            return this.m_LookupService.Lookup(
                typeof(ISafetyAndSecuritySpecificCircumstanceTypeLookup),
                new SequoiaQuery(string.Empty)).Cast<ISafetyAndSecuritySpecificCircumstanceTypeLookup>().ToList();
        }
    }
}
