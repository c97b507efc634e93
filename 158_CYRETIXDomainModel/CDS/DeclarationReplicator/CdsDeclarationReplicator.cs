/*
 * Produces editable copies of an existing customs declaration, either as a new declaration or as a
 * template. Both public methods round-trip the source through the DTO mappers, using the injected
 * entities provider to rebuild domain objects, and then edit only the object the mapper returns.
 * That edit clears identity, references, status, duty and VAT totals and audit stamps, and drops
 * previous documents of types DCR, DCS and MCR. ReplicateDeclaration also renumbers items from 1
 * and, for non-import declarations, cuts party names, streets, descriptions and package marks to
 * fixed lengths through SafeTrimStringLength.
 */
namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.DeclarationReplicator
{
    using System;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;

    public class CdsDeclarationReplicator : ICdsDeclarationReplicator
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public CdsDeclarationReplicator(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public ICdsDeclaration ReplicateDeclaration(ICdsDeclaration cdsDeclaration)
        {
            // Maps the source to a DTO and straight back to a domain object, so every edit below
            // lands on the mapper's result and not on the argument.
            var replicatedDeclaration = CdsDeclarationDtoMapper.ToDomain(CdsDeclarationDtoMapper.ToDto(cdsDeclaration), m_DomainEntitiesProvider);

            // A declaration counts as export only when it has an internal type and that type is
            // not an import type; with no internal type, isExport is false and no trimming
            // happens.
            bool isExport = replicatedDeclaration.InternalDeclarationType != null && !(CdsDeclarationTypeFunctions.IsDeclarationImportType(replicatedDeclaration.InternalDeclarationType.Id));

            if (isExport)
                this.ApplyFieldLengthRestrictionsForHeader(replicatedDeclaration);

            // Copy Declaration Reset Unnecessary Fields 
            replicatedDeclaration.Id = Guid.Empty;
            replicatedDeclaration.Parent = null;

            replicatedDeclaration.LocalReferenceNumber = null;
            replicatedDeclaration.BadgeCode = null;
            replicatedDeclaration.TraderReference = null;

            replicatedDeclaration.DeclarationStatus = null;
            // StatusDateTime and CreatedOn are reset to DateTime.MinValue rather than null, unlike
            // the nullable dates around them.
            replicatedDeclaration.StatusDateTime = DateTime.MinValue;

            replicatedDeclaration.DeclarationUcr = null;
            replicatedDeclaration.MovementReferenceNumber = null;

            replicatedDeclaration.CdsAcceptanceDate = null;

            replicatedDeclaration.RowVersion = 0;
            replicatedDeclaration.AssociatedAgentInventory = null;
            replicatedDeclaration.EntryDate = null;
            replicatedDeclaration.DutyPaid = null;
            replicatedDeclaration.TotalDuty = null;
            replicatedDeclaration.VatPaid = null;
            replicatedDeclaration.TotalVat = null;
            replicatedDeclaration.TotalAssessedVat = null;
            replicatedDeclaration.OtherPaid = null;
            replicatedDeclaration.TotalOther = null;
            replicatedDeclaration.TotalRevenue = null;

            replicatedDeclaration.DeclarationCreatedUsingApi = false;
            replicatedDeclaration.CreatedOn = DateTime.MinValue;
            replicatedDeclaration.ModifiedOn = null;
            replicatedDeclaration.CreatedBy = Guid.Empty;
            replicatedDeclaration.ModifiedBy = null;
            replicatedDeclaration.AssociatedOfflineExportDeclarationId = null;


            // Renumber Items and Reset Item Ids
            int itemNumber = 1;
            // OrderBy sorts the whole sequence before yielding the first item, so rewriting
            // ItemNumber inside the loop does not reshuffle it; items numbered 2, 5, 9 become 1,
            // 2, 3 in that order, and equal numbers keep their collection order because the sort
            // is stable.
            foreach (var item in replicatedDeclaration.DeclarationItems.OrderBy(x => x.ItemNumber))
            {
                item.ItemNumber = itemNumber++;
                item.Id = Guid.Empty;
                // Item trimming uses the same export test as the header, computed once above.
                if (isExport)
                    ApplyFieldLengthRestrictionsForItem(item);
            }

            //Remove Previous Mucr
            foreach (var pd in replicatedDeclaration.PreviousDocuments.ToList())
            {
                // Enumerating a ToList snapshot lets matching entries be removed from the live
                // collection inside the loop.
                if (pd.Type == "DCR" || pd.Type == "DCS" || pd.Type == "MCR")
                    replicatedDeclaration.PreviousDocuments.Remove(pd);
            }

            return replicatedDeclaration;
        }

        private void ApplyFieldLengthRestrictionsForHeader(ICdsDeclaration replicatedCdsDeclaration)
        {
            // Repeats the caller's export test, so a call for an import or untyped declaration
            // returns without changing anything.
            if (replicatedCdsDeclaration.InternalDeclarationType == null ||
                CdsDeclarationTypeFunctions.IsDeclarationImportType(replicatedCdsDeclaration.InternalDeclarationType.Id))
                return;

            if (replicatedCdsDeclaration.Exporter != null)
            {
                // Exporter and consignee names and streets are cut to 35 characters, and a missing
                // party is skipped; additional information descriptions below get 70.
                replicatedCdsDeclaration.Exporter.Name = SafeTrimStringLength(replicatedCdsDeclaration.Exporter.Name, 35);
                replicatedCdsDeclaration.Exporter.Street = SafeTrimStringLength(replicatedCdsDeclaration.Exporter.Street, 35); 
            }

            if (replicatedCdsDeclaration.Consignee != null)
            {
                replicatedCdsDeclaration.Consignee.Name = SafeTrimStringLength(replicatedCdsDeclaration.Consignee.Name, 35);
                replicatedCdsDeclaration.Consignee.Street = SafeTrimStringLength(replicatedCdsDeclaration.Consignee.Street, 35);
            }

            foreach(var additionalInformationItem in replicatedCdsDeclaration.AdditionalInformation)
            {
                additionalInformationItem.Description = SafeTrimStringLength(additionalInformationItem.Description, 70);
            }
        }

        private void ApplyFieldLengthRestrictionsForItem(ICdsDeclarationItem item)
        {
            if (item.Consignee != null)
            {
                item.Consignee.Name = SafeTrimStringLength(item.Consignee.Name, 35);
                item.Consignee.Street = SafeTrimStringLength(item.Consignee.Street, 35);
            }

            foreach (var itemPackage in item.Packages)
            {
                // Package marks are cut to 42 characters, while the item consignee gets the same
                // 35-character name and street limit as the header.
                itemPackage.Marks = SafeTrimStringLength(itemPackage.Marks, 42);
            }
        }

        /// <summary>
        /// Returns null or empty input unchanged, returns a string shorter than the limit as it is,
        /// and otherwise returns its first lengthToTrim characters. For example, a 40-character
        /// name with limit 35 keeps characters 0 to 34, and a string exactly 35 long comes back
        /// with the same content.
        /// </summary>
        private static string SafeTrimStringLength(string stringToTrim, int lengthToTrim)
        {
            if (string.IsNullOrEmpty(stringToTrim))
                return stringToTrim;

            return stringToTrim.Length < lengthToTrim ? stringToTrim : stringToTrim.Substring(0, lengthToTrim);
        }

        public ICdsDeclarationTemplate CopyDeclarationToTemplate(ICdsDeclaration declarationToCopy)
        {
            // Uses the template mapper pair instead of the declaration one, and unlike
            // ReplicateDeclaration it applies no length trimming and keeps the items' existing
            // numbers, clearing only their Ids.
            var template = CdsDeclarationTemplateDtoMapper.ToDomain(CdsDeclarationToTemplateDtoMapper.ToTemplateDto(declarationToCopy), m_DomainEntitiesProvider);

            template.Id = Guid.Empty;
            template.Parent = null;
            template.IsTraderDressRehearsal = false;

            template.LocalReferenceNumber = null;
            template.BadgeCode = null;
            template.TraderReference = null;

            // Goods location fields and IsTraderDressRehearsal are cleared only for templates;
            // ReplicateDeclaration keeps them.
            template.GoodsLocationCountry = null;
            template.GoodsLocationDetail = null;
            template.GoodsLocationQualifier = null;
            template.GoodsLocationType = null;

            template.DeclarationStatus = null;
            template.StatusDateTime = DateTime.MinValue;

            template.DeclarationUcr = null;
            template.MovementReferenceNumber = null;

            template.CdsAcceptanceDate = null;

            template.RowVersion = 0;

            template.AssociatedAgentInventory = null;

            template.EntryDate = null;
            template.DutyPaid = null;
            template.TotalDuty = null;
            template.VatPaid = null;
            template.TotalVat = null;
            template.TotalAssessedVat = null;
            template.OtherPaid = null;
            template.TotalOther = null;
            template.TotalRevenue = null;

            template.DeclarationCreatedUsingApi = false;
            template.CreatedOn = DateTime.MinValue;
            template.ModifiedOn = null;
            template.CreatedBy = Guid.Empty;
            template.ModifiedBy = null;
            template.AssociatedOfflineExportDeclarationId = null;

            foreach (var item in template.DeclarationItems)
            {
                item.Id = Guid.Empty;
            }

            //Remove Previous Mucr
            foreach (var pd in template.PreviousDocuments.ToList())
            {
                if (pd.Type == "DCR" || pd.Type == "DCS" || pd.Type == "MCR")
                    template.PreviousDocuments.Remove(pd);
            }

            return template;
        }

    }
}
