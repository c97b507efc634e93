using System;
using System.Linq;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders;
// ReSharper disable once CheckNamespace
namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Builders.PreProcess
{
    /// <summary>
    /// Adds hierarchy to the CDS Declaration
    /// </summary>
    public class CdsDeclarationHierarchyBuilder : IPreProcessCdsDeclarationBuilder
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// The declaration types for Value Build Up types
        /// </summary>
        private static readonly Guid[] DeclarationTypes =
        {
            Guid.Parse("55810589-0E65-4DCD-912C-A89A00882BC0"),
            Guid.Parse("8178F155-2E18-4B3D-BA33-A89A00885D83"),
            Guid.Parse("53E23F3C-B7C8-494D-93EF-A89A0088406D"),
            Guid.Parse("5694AB74-9076-4291-91D1-F9AFC3F88D65"),
            Guid.Parse("8D8FB9F9-A93C-409B-ACFB-B334860468AF")
        };

        /// <summary>
        /// Gets the priority for building up.
        /// </summary>
        /// <value>
        /// The priority.
        /// </value>
        public int Priority => 1;

        /// <summary>
        /// Initializes a new instance of the <see cref="CdsDeclarationHierarchyBuilder"/> class.
        /// </summary>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        public CdsDeclarationHierarchyBuilder(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <inheritdoc />
        public IList<IBuildCdsDeclarationResponse> BuildUpCdsDeclaration(IList<IBuildCdsDeclarationResponse> declarationDetails,
            IList<IEntityIdentifier> relatedIdentifiers, ICdsInternalDeclarationTypeLookup internalDeclarationType,
            IDictionary<string, object> context)
        {
            foreach (var buildCdsDeclarationResponse in declarationDetails)
            {
                var cdsDeclaration = buildCdsDeclarationResponse.CdsDeclaration;
                SetCdsDeclarationNullValues(cdsDeclaration);
                if (cdsDeclaration.InternalDeclarationType.Id.IsDeclarationExportType())
                {
                    SetupExportCdsDeclaration(cdsDeclaration);
                }
                else
                {
                    SetupImportCdsDeclaration(cdsDeclaration);
                }
            }

            return declarationDetails;
        }

        /// <summary>
        /// Sets the CDS Declaration null values.
        /// </summary>
        /// <param name="cdsDeclaration">The CDS Declaration.</param>
        private void SetCdsDeclarationNullValues(ICdsDeclaration cdsDeclaration)
        {
            if (DeclarationTypes.Contains(cdsDeclaration.InternalDeclarationType.Id))
            {
                cdsDeclaration.ValueBuildUp = SetValueIfNull(cdsDeclaration.ValueBuildUp);
            }
            cdsDeclaration.Exporter = SetValueIfNull(cdsDeclaration.Exporter);
            cdsDeclaration.Importer = SetValueIfNull(cdsDeclaration.Importer);
            cdsDeclaration.Consignee = SetValueIfNull(cdsDeclaration.Consignee);
            cdsDeclaration.Buyer = SetValueIfNull(cdsDeclaration.Buyer);
            cdsDeclaration.Seller = SetValueIfNull(cdsDeclaration.Seller);
            cdsDeclaration.Declarant = SetValueIfNull(cdsDeclaration.Declarant);
            cdsDeclaration.Representative = SetValueIfNull(cdsDeclaration.Representative);
            cdsDeclaration.Consignor = SetValueIfNull(cdsDeclaration.Consignor);
            cdsDeclaration.Carrier = SetValueIfNull(cdsDeclaration.Carrier);

            if (cdsDeclaration.DeclarationItems == null)
            {
                cdsDeclaration.DeclarationItems = new List<ICdsDeclarationItem>();
            }
            if (cdsDeclaration.DeclarationItems.Any())
            {
                return;
            }

            var declarationItem = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>();
            declarationItem.ItemNumber = 1;

            cdsDeclaration.DeclarationItems = new List<ICdsDeclarationItem> { declarationItem };
        }

        /// <summary>
        /// Sets the value to a newly created entity if the object is null.
        /// </summary>
        /// <typeparam name="TType">The type of the Sequoia Entity.</typeparam>
        /// <param name="typeToSetIfNull">The type to setting if any destination value is null.</param>
        /// <returns>
        /// The destination object
        /// </returns>
        private TType SetValueIfNull<TType>(TType typeToSetIfNull) where TType : ISequoiaEntity
        {
            return (object)typeToSetIfNull == null ? m_DomainEntitiesProvider.CreateSequoiaEntity<TType>() : typeToSetIfNull;
        }

        /// <summary>
        /// Setups the import CDS Declaration.
        /// </summary>
        /// <param name="cdsDeclaration">The CDS Declaration.</param>
        private void SetupImportCdsDeclaration(ICdsDeclaration cdsDeclaration)
        {
            foreach (var declarationItem in cdsDeclaration.DeclarationItems)
            {
                declarationItem.Exporter = SetValueIfNull(declarationItem.Exporter);
                declarationItem.Buyer = SetValueIfNull(declarationItem.Buyer);
                declarationItem.Seller = SetValueIfNull(declarationItem.Seller);
            }
        }

        /// <summary>
        /// Setups the export CDS Declaration.
        /// </summary>
        /// <param name="cdsDeclaration">The CDS Declaration.</param>
        private void SetupExportCdsDeclaration(ICdsDeclaration cdsDeclaration)
        {
            foreach (var declarationItem in cdsDeclaration.DeclarationItems)
            {
                declarationItem.Consignee = SetValueIfNull(declarationItem.Consignee);
                declarationItem.Consignor = SetValueIfNull(declarationItem.Consignor);
            }
        }
    }
}
