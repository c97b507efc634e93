/*
 * Sets a missing representation on an import declaration from account declaration defaults,
 * looking at the importer account before the declarant account. Only the CdsDeclaration of the
 * first entry is modified, and the incoming list instance is what comes back in all cases.
 */
using System.Collections.Generic;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders;
using Microsoft.Practices.Unity;
using System.Reflection;

// ReSharper disable once CheckNamespace
namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Builders.SubBuilders
{
    /// <summary>
    /// Builds the representation number against the CDS Declaration from the default in CRM
    /// </summary>
    public class ImportDeclarationRepresentationBuilder : ICdsDeclarationBuilder
    {
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// In a static field initializer the current method is the type initializer, so the logger
        /// is created once for this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Gets the priority for building up.
        /// </summary>
        /// <value>
        /// The priority.
        /// </value>
        public int Priority => 21;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportDeclarationRepresentationBuilder"/> class.
        /// </summary>
        /// <param name="unityContainer">The unity container.</param>
        public ImportDeclarationRepresentationBuilder(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        /// <inheritdoc />
        public IList<IBuildCdsDeclarationResponse> BuildUpCdsDeclaration(IList<IBuildCdsDeclarationResponse> declarationDetails,
            IList<IEntityIdentifier> relatedIdentifiers, ICdsInternalDeclarationTypeLookup internalDeclarationType,
            IDictionary<string, object> context)
        {
            // Export types pass straight through, so every type that is not an export type is
            // handled here.
            if (internalDeclarationType.Id.IsDeclarationExportType())
            {
                return declarationDetails;
            }

            // No emptiness check is made: the first entry must exist, and later entries are left
            // alone.
            var cdsDeclaration = declarationDetails[0].CdsDeclaration;
            // A positive value counts as set and is never overwritten; zero or a negative value is
            // treated as unset.
            if (cdsDeclaration.Representation > 0)
            {
                return declarationDetails;
            }

            Logger.Debug(x => x.Message("Abount to get Importer / Declarant represntation from CRM CDS Declaration defaults"));
            // Example: if the importer has no defaults record, or one whose Representation is
            // null, the expression yields the declarant's Representation instead, which may itself
            // be null.
            var cdsRepresentation = context.GetImporterAccountDeclarationDefaults(relatedIdentifiers, m_UnityContainer)
                ?.Representation ?? context.GetDeclarantAccountDeclarationDefaults(relatedIdentifiers, m_UnityContainer)?.Representation;
            if (cdsRepresentation == null)
            {
                return declarationDetails;
            }

            Logger.Debug(x => x.Message("Setting Represention to {0}", cdsRepresentation.Code));
            // Only the Code of the looked-up representation is stored on the declaration, written
            // in place.
            cdsDeclaration.Representation = cdsRepresentation.Code;

            return declarationDetails;
        }
    }
}
