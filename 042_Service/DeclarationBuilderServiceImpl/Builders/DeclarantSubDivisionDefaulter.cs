/*
 * Sets the declaration type subdivision from the declarant's CRM defaults, and is registered
 * through ModifierOperation against DeclarationBuilderService's HandleRequest. BuildUpDeclaration
 * walks the non-null declarations, skips exports and reads the CRM defaults through the shared
 * context. When a declaration has no master UCR, an IFD declaration takes the non-inventory-linked
 * default. When it has a master UCR and the border transport mode code is "1" or "3", an IFD
 * declaration takes the inventory-linked ocean default. Any other combination, or a missing
 * default id, leaves TypeSubDivision as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.AopPatterns.Modifier;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.BuildFromCustomsWarehouseStock;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.Builders
{
    [ModifierOperation(ModifierOperationType.Decorate, typeof(DeclarationBuilderService), "HandleRequest")]
    public class DeclarantSubDivisionDefaulter : IDeclarationBuilder, IDeclarationBuildup
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Fixed at 900, against 250 for DeclarationBadgeBuilder.
        /// </summary>
        public int Priority
        {
            get { return 900; }
        }

        private readonly ISequoiaEntityLookupService m_LookupService;

        public DeclarantSubDivisionDefaulter(ISequoiaEntityLookupService lookupService)
            {
                m_LookupService = lookupService;
            }

        public IList<IBuildDeclarationResponse> BuildUpDeclaration(IList<IBuildDeclarationResponse> declarationDetails, IDeclarationBuilderInformation builderInformation, IDictionary<string, object> context)
        {
            // The same list is returned with its declarations changed in place. Entries whose
            // Declaration is null are neither changed nor removed.
            foreach (var buildDeclarationResponse in declarationDetails.Where(x => x.Declaration != null))
                {
                if (buildDeclarationResponse.Declaration.DeclarationType.IsExport)
                {
                    Logger.Debug(x => x.Message("No Sub division to populate for Export Declaration"));
                    continue;
                    }

                // Looks up the declarant's CRM defaults through the context dictionary. A null
                // result is only logged, and the declaration is left as it is.
                var crmDeclarationDetaultData = context.GetCrmDeclarationDetaultsForDeclarant(buildDeclarationResponse.Declaration);

                if(crmDeclarationDetaultData == null)
                {
                    Logger.Debug(x => x.Message(string.Format("No Crm Defaults found for Declarant with ShortCode: [{0}]",buildDeclarationResponse.Declaration.Declarant.ShortCode)));
                }
                else if (string.IsNullOrEmpty(buildDeclarationResponse.Declaration.MasterUcr))
                {
                    if (crmDeclarationDetaultData.DefaultNonInventoryLinkedSubDivisionId.HasValue
                        &&
                        buildDeclarationResponse.Declaration.DeclarationType.Code.Equals("IFD", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // The lookup is queried with a filter string of the form Id = '<id
                        // value>', built from the default id, and whatever it returns is assigned
                        // to TypeSubDivision.
                        buildDeclarationResponse.Declaration.TypeSubDivision =
                            m_LookupService.GetSingleLookup<ISubDivisionLookup>(string.Format("Id = '{0}'", crmDeclarationDetaultData.DefaultNonInventoryLinkedSubDivisionId.Value));
                    }
                }
                else if (buildDeclarationResponse.Declaration.TransportModeAtBorder.Code.Equals("1", StringComparison.InvariantCultureIgnoreCase)
                    || buildDeclarationResponse.Declaration.TransportModeAtBorder.Code.Equals("3", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Type codes are compared case-insensitively, so "ifd" matches as well.
                    if (buildDeclarationResponse.Declaration.DeclarationType.Code.Equals("IFD", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (crmDeclarationDetaultData.DefaultInventoryLinkedOceanSubDivisionId.HasValue)
                        {
                            buildDeclarationResponse.Declaration.TypeSubDivision =
                                m_LookupService.GetSingleLookup<ISubDivisionLookup>(string.Format("Id = '{0}'",
                                                                                                   crmDeclarationDetaultData
                                                                                                       .DefaultInventoryLinkedOceanSubDivisionId.
                                                                                                       Value));
                        }
                    }
                }
            }
            return declarationDetails;
        }
    }
}
