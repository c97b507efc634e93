/*
 * Sets the declaration's transport country at the border from the country of the carrier on the
 * agent inventory linked to the declaration, for one internal declaration type identified by a
 * fixed GUID. The first response's declaration is read, the agent inventory is fetched through a
 * context extension using the related identifiers and the container, then the lookup service is
 * resolved to load the country by id. Every exit returns the list passed in, so changes are made
 * in place.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common.AOP.Logging.Aspects;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Query;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Builders.SubBuilders
{
    /// <summary>
    /// Defines the building of the transport country, which is done based on the agent inventory that is associated with this declaration
    /// </summary>
    public class BorderTransportCountryAgentInventoryAirCarrierBuilder : ICdsDeclarationBuilder
    {
        /// <summary>
        /// Logger
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
                System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Used for two things: the agent inventory lookup and resolving the lookup service on each
        /// build call.
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="unityContainer"></param>
        public BorderTransportCountryAgentInventoryAirCarrierBuilder(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// Represents the priority of the builder
        /// </summary>
        [NoLog]
        public int Priority => 25;

        public IList<IBuildCdsDeclarationResponse> BuildUpCdsDeclaration(
            IList<IBuildCdsDeclarationResponse> declarationDetails,
            IList<IEntityIdentifier> relatedIdentifiers,
            ICdsInternalDeclarationTypeLookup internalDeclarationType,
            IDictionary<string, object> context)
        {
            // Any other declaration type leaves the declaration unchanged.
            if (internalDeclarationType.Id != Guid.Parse("55810589-0E65-4DCD-912C-A89A00882BC0"))
            {
                Logger.Debug(x => x.Message("No need to default TransportCountryAtBorder for a CDS declaration which is not an ImportFullDeclaration"));
                return declarationDetails;
            }

            // Only the first response is changed, and the list must hold at least one entry.
            var cdsDeclaration = declarationDetails[0].CdsDeclaration;

            var agentInventory = context.GetAgentInventory(relatedIdentifiers, m_UnityContainer);

            // A missing inventory, a missing carrier or a null country id all take this exit.
            if (agentInventory?.Carrier?.CountryId == null)
            {
                Logger.Debug(x => x.Message("There is no country associated to the provided agent inventory."));
                return declarationDetails;
            }

            var lookupService = m_UnityContainer.Resolve<ISequoiaEntityLookupService>();

            Logger.Debug(x => x.Message("Look up the country of the carrier."));
            // The filter is built as text, with the carrier's country id quoted, as in Id =
            // '<id>'.
            var country = lookupService.GetSingleLookup<ICountryLookup>(
                    string.Format(
                        "Id = '{0}'",
                        agentInventory.Carrier.CountryId));
            // Overwrites any value already set by an earlier builder.
            cdsDeclaration.TransportCountryAtBorder = country.IsoCode;

            return declarationDetails;
        }
    }
}
