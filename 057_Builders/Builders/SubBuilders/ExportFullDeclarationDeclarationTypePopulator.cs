using System;
using System.Collections.Generic;
using CYRETIX.Common.AOP.Logging.Aspects;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Builders.SubBuilders
{
    /// <summary>
    /// Represents the builder that populates the CDS Declaration Type on export declaration when 
    /// particular criteria are matched
    /// </summary>
    public class ExportFullDeclarationDeclarationTypePopulator : ICdsDeclarationBuilder
    {
        /// <summary>
        /// Logger
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
                System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// export mode air
        /// </summary>
        private const int BorderTransportModeAir = 4;

        /// <summary>
        /// Represents the priority of the builder
        /// </summary>
        [NoLog]
        public int Priority => 103;

        /// <summary>
        /// builds cds declaration
        /// </summary>
        /// <param name="declarationDetails"></param>
        /// <param name="relatedIdentifiers"></param>
        /// <param name="internalDeclarationType"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public IList<IBuildCdsDeclarationResponse> BuildUpCdsDeclaration(
            IList<IBuildCdsDeclarationResponse> declarationDetails, 
            IList<IEntityIdentifier> relatedIdentifiers, 
            ICdsInternalDeclarationTypeLookup internalDeclarationType,
            IDictionary<string, object> context)
        {
            if (Guid.Parse("5694AB74-9076-4291-91D1-F9AFC3F88D65") != internalDeclarationType.Id)
            {
                return declarationDetails;
            }

            var cdsDeclaration = declarationDetails[0].CdsDeclaration;
            if (!string.IsNullOrEmpty(cdsDeclaration.DeclarationType))
            {
                return declarationDetails;
            }

            if (cdsDeclaration.BorderTransportMode == BorderTransportModeAir)
            {
                cdsDeclaration.DeclarationType = "EXD";
            }

            return declarationDetails;
        }
    }
}
