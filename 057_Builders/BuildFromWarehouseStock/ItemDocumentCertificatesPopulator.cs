/*
 * Adds document, certificate and authorisation references to a customs declaration item that is
 * being built from warehouse stock removals. PopulateItem makes sure the item's reference list
 * exists. It then copies one document per distinct document code from the removed stock items.
 * Last, it adds or updates references built from the warehouse authorisation. The authorisation
 * step runs after the stock mapping, so a reference of the same type that came from stock has its
 * identifier overwritten instead of gaining a duplicate. New references get an Order one above the
 * highest Order already on the item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.BuildFromWarehouseStock
{
    public class ItemDocumentCertificatesPopulator : IStockRemovalCdsDeclarationItemBuilder
    {
        /// <summary>
        /// One logger shared by all instances, named after the declaring class found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Factory used to create each new reference entity before it is filled in and appended.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public ItemDocumentCertificatesPopulator(
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;

        }

        /// <summary>
        /// Works on the item's reference list in place; associatedStockRecord is not read here.
        /// </summary>
        public void PopulateItem(IRemovalCdsDeclarationItem removalItem, IStockRecord associatedStockRecord, IAuthorisation authorisation)
        {
            Logger.Debug(x => x.Message("About to populate documents and cert for CDS Declaration item from removals"));
            
            // The later steps call Count, FirstOrDefault and Add on this list, so it must exist
            // first.
            if (removalItem.CdsDeclarationItem.DocumentCertificateAuthorisationReferences == null)
            {
                removalItem.CdsDeclarationItem.DocumentCertificateAuthorisationReferences = new List<ICdsDocumentCertificateAuthorisationReference>();
            }
            Logger.Debug(x => x.Message("Grouping all Documents Certificates by Document Code/Type"));
            // Sorting before grouping yields the groups in ascending DocumentCode order, because
            // GroupBy keeps the order in which keys first appear. Documents from every associated
            // removal are pooled, so two removals carrying the same code produce a single group.
            var removalStockItemsDocumentsCertificates = removalItem.AssociatedRemovals.SelectMany(x => x.StockItem.StockItemDocuments).OrderBy(y => y.DocumentCode).GroupBy(z => z.DocumentCode).ToList();
            MapExistingStockItemDocuments(removalItem, removalStockItemsDocumentsCertificates);
            ApplyCdsAuthorisationNumber(removalItem, authorisation);
            
        }

        /// <summary>
        /// The two steps are independent and run in this order, each only when its authorisation
        /// number is non-empty; the C514 step also requires a particular declaration type.
        /// </summary>
        private void ApplyCdsAuthorisationNumber(IRemovalCdsDeclarationItem removalItem, IAuthorisation warehouseAuthorisationConfiguration)
        {
            if(!String.IsNullOrEmpty(warehouseAuthorisationConfiguration.EirAuthorisationNumber))
            {
                AddC514Document(removalItem, warehouseAuthorisationConfiguration);
            }

            if(!String.IsNullOrEmpty(warehouseAuthorisationConfiguration.CdsAuthorisationNumber))
            {
                AddWarehouseTypeDocument(removalItem, warehouseAuthorisationConfiguration);
            }

        }

        /// <summary>
        /// Maps only the first document of each code group, so later documents with the same code
        /// are dropped.
        /// </summary>
        private void MapExistingStockItemDocuments(IRemovalCdsDeclarationItem removalItem, List<IGrouping<string, IStockItemDocument>> removalStockItemsDocumentsCertificates)
        {
            foreach (var stockItemDocumentGroup in removalStockItemsDocumentsCertificates)
            {
                // Count > 98 stops the loop once 99 references are present. For example, with 97
                // existing references and five groups, two are mapped (reaching 99) and the third
                // group triggers the warning and return. The authorisation references added
                // afterwards do not go through this check.
                if (removalItem.CdsDeclarationItem.DocumentCertificateAuthorisationReferences.Count > 98)
                {
                    Logger.Warn(x => x.Message("Maximum amount of 99 Documents Certificates already reached for the item:[{0}] no more will be added.", removalItem.CdsDeclarationItem.ItemNumber));
                    return;
                }
                var stockItemDocument = stockItemDocumentGroup.First();
                MapDocumentCertificateFromStockItem(removalItem.CdsDeclarationItem, stockItemDocument);
            }
        }

        private void AddC514Document(IRemovalCdsDeclarationItem removalItem, IAuthorisation warehouseAuthorisationConfiguration)
        {
            var declaration = removalItem.CdsDeclarationItem.Parent as ICdsDeclaration;
            // Skips the C514 step when the item's parent is not an ICdsDeclaration or when its
            // internal declaration type id differs from this one fixed id.
            if(declaration == null || declaration.InternalDeclarationType.Id != Guid.Parse("8178F155-2E18-4B3D-BA33-A89A00885D83"))
            {
                return;
            }
            var c514Document =
                removalItem.CdsDeclarationItem.DocumentCertificateAuthorisationReferences.FirstOrDefault(x => "C514".Equals(x.Type, StringComparison.OrdinalIgnoreCase));
            if (c514Document != null)
            {
                Logger.Debug(x => x.Message("Updating existing C514 document with CDS authorisation number:[{0}]", warehouseAuthorisationConfiguration.EirAuthorisationNumber));
                c514Document.Identifier = warehouseAuthorisationConfiguration.EirAuthorisationNumber;
            }
            else
            {
                Logger.Debug(x => x.Message("Adding C514 document with CDS authorisation number:[{0}]", warehouseAuthorisationConfiguration.EirAuthorisationNumber));
                AddDocumentCertificate(removalItem.CdsDeclarationItem, "C514", warehouseAuthorisationConfiguration.EirAuthorisationNumber);
            }
        }


        private void AddWarehouseTypeDocument(IRemovalCdsDeclarationItem removalItem, IAuthorisation warehouseAuthorisationConfiguration)
        {
            // Throws before any list lookup if the warehouse type has no mapped code.
            var warehouseTypeCode = GetDocumentCodeFromWarehouseType(warehouseAuthorisationConfiguration.WarehouseType);
            Logger.Debug(x => x.Message("Determined document type to add based on warehouse type is [{0}]", warehouseTypeCode));

            var warehouseDocument =
                removalItem.CdsDeclarationItem.DocumentCertificateAuthorisationReferences.FirstOrDefault(x => warehouseTypeCode.Equals(x.Type, StringComparison.OrdinalIgnoreCase));
            if (warehouseDocument == null)
            {
                Logger.Debug(x => x.Message("Adding new document with code: [{0}] with CDS authorisation number:[{1}]", warehouseTypeCode, warehouseAuthorisationConfiguration.CdsAuthorisationNumber));
                AddDocumentCertificate(removalItem.CdsDeclarationItem, warehouseTypeCode, warehouseAuthorisationConfiguration.CdsAuthorisationNumber);
            }
            else
            {
                Logger.Debug(x => x.Message("Updating existing document with code: [{0}] with CDS authorisation number:[{1}]", warehouseTypeCode, warehouseAuthorisationConfiguration.CdsAuthorisationNumber));
                warehouseDocument.Identifier = warehouseAuthorisationConfiguration.CdsAuthorisationNumber;
            }
        }

        /// <summary>
        /// Only three warehouse types map to a document code; any other value throws
        /// ArgumentOutOfRangeException, which propagates out of PopulateItem.
        /// </summary>
        private string GetDocumentCodeFromWarehouseType(WarehouseType warehouseType)
        {
            switch (warehouseType)
            {
                case WarehouseType.ExportOnly:
                    return "C517";
                case WarehouseType.TemporaryStorage:
                    return "C518";
                case WarehouseType.FreePort:
                    return "C519";
                default:
                    throw new ArgumentOutOfRangeException("warehouseType", warehouseType, null);
            }
        }

        private void MapDocumentCertificateFromStockItem(ICdsDeclarationItem removalItemCdsDeclarationItem, IStockItemDocument stockItemDocument)
        {
            Logger.Debug(x => x.Message("Mapping existing stock item Document Certificate with type :[{0}]", stockItemDocument.DocumentCode));
            
            var newCertificateReference = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentCertificateAuthorisationReference>();
            newCertificateReference.Type = stockItemDocument.DocumentCode;
            newCertificateReference.Status = stockItemDocument.DocumentStatus;
            newCertificateReference.IssuingAuthority = stockItemDocument.IssuingAuthority;
            newCertificateReference.Quantity = stockItemDocument.Quantity;
            newCertificateReference.Reason = stockItemDocument.Reason;
            newCertificateReference.Identifier = stockItemDocument.DocumentReference;
            newCertificateReference.Unit = stockItemDocument.Units;
            newCertificateReference.ValidityDate = stockItemDocument.DocumentExpiryDate;
            // Appends after the current highest Order. For example, existing orders 1, 2 and 5
            // give 6. When the list is empty, DefaultIfEmpty supplies the type's default value, so
            // Max does not throw on an empty sequence.
            newCertificateReference.Order = removalItemCdsDeclarationItem.DocumentCertificateAuthorisationReferences.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
            removalItemCdsDeclarationItem.DocumentCertificateAuthorisationReferences.Add(newCertificateReference);
        }
        
        /// <summary>
        /// Creates a reference carrying only type, identifier and Order; status, quantity, unit and
        /// the other fields are left as the factory created them.
        /// </summary>
        private void AddDocumentCertificate(ICdsDeclarationItem removalItemCdsDeclarationItem, string documentType, string documentReference)
        {
            var newCertificateReference = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentCertificateAuthorisationReference>();
            newCertificateReference.Type = documentType;  
            newCertificateReference.Identifier = documentReference;
            newCertificateReference.Order = removalItemCdsDeclarationItem.DocumentCertificateAuthorisationReferences.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
            removalItemCdsDeclarationItem.DocumentCertificateAuthorisationReferences.Add(newCertificateReference);
        }
    }
}
