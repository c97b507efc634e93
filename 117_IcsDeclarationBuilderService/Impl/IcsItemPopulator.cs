/*
 * Builds ICS house consignment items from CDS declaration items, with one method for shipments and
 * one for jobs. Both create the item hierarchy under the next item number and copy the commodity
 * fields and packages. Only the shipment method also copies supporting documents, supply chain
 * actors and a dangerous goods entry. Supporting documents are kept only when their type is an ICS
 * transport document code. Those codes come from the lookup service on first use and are then
 * cached on the instance, so one instance reuses the same list for every item it builds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;

namespace CYRETIX.Sequoia.IcsDeclarationBuilderService.Impl
{
    public class IcsItemPopulator
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Stays null until the first GetValidIcsTransportDocumentCodes call, then holds the
        /// fetched codes for the instance's lifetime, so later lookup changes are not picked up by
        /// this instance.
        /// </summary>
        private List<string> m_ValidIcsTransportDocumentTypes;

        public IcsItemPopulator(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// Creates a HouseConsignment item based on the data in the CDS declaration item.
        /// </summary>
        /// <param name="cdsDeclarationItem"></param>
        /// <param name="itemNumber">This is 'ref' because it gets updated within the hierarchy</param>
        /// <returns></returns>
        public IIcsHouseConsignmentItem CreateItemFromShipmentCdsDeclarationItem(ICdsDeclarationItem cdsDeclarationItem, ref int itemNumber)
        {
            // itemNumber is pre-incremented before use, so a caller starting at 0 gets item 1 and
            // its variable then holds 1; the next call gives item 2, keeping numbers sequential
            // across calls that share the variable.
            var icsDeclarationItem = IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationHouseItemHierarchy(m_DomainEntitiesProvider, ++itemNumber);
            icsDeclarationItem.CommodityCode = cdsDeclarationItem.CommodityCode;
            icsDeclarationItem.DescriptionOfGoods = cdsDeclarationItem.GoodsDescription;
            icsDeclarationItem.CusCode = cdsDeclarationItem.CusCode;
            icsDeclarationItem.GrossMass = cdsDeclarationItem.GrossMass;

            #region Packages
            // Packages is not null-checked here, unlike the document references and actors below,
            // so the item must supply a non-null collection.
            foreach (ICdsPackage cdsPackage in cdsDeclarationItem.Packages)
            {
                var icsPackage = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsPackage>();
                icsPackage.TypeOfPackages = cdsPackage.Type;
                icsPackage.NumberOfPackages = cdsPackage.Number;
                icsPackage.ShippingMarks = cdsPackage.Marks;
                icsDeclarationItem.Packages.Add(icsPackage);
            }
            #endregion

            #region Supporting Documents
            // The codes are fetched before the null check, so the first call triggers the lookup
            // even for an item with no document references.
            var validTransportDocumentCodes = GetValidIcsTransportDocumentCodes();
            if (cdsDeclarationItem.DocumentCertificateAuthorisationReferences != null)
            {
                foreach (var docCertAuthRef in cdsDeclarationItem.DocumentCertificateAuthorisationReferences)
                {
                    // A reference is copied only if its type is non-empty and exactly matches a
                    // transport document code (List.Contains uses default, case-sensitive string
                    // equality); any other reference is dropped without notice.
                    if (!string.IsNullOrEmpty(docCertAuthRef.Type)
                        && validTransportDocumentCodes.Contains(docCertAuthRef.Type))
                    {
                        var icsSupportingDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsSupportingDocument>();
                        icsSupportingDocument.Type = docCertAuthRef.Type;
                        // Identifier wins when present; for example, Identifier "" and Reason "R1"
                        // give ReferenceNumber "R1", and if both are empty the reference number is
                        // whichever empty value Reason holds.
                        icsSupportingDocument.ReferenceNumber = !string.IsNullOrEmpty(docCertAuthRef.Identifier) ? docCertAuthRef.Identifier : docCertAuthRef.Reason;
                        icsDeclarationItem.SupportingDocuments.Add(icsSupportingDocument);
                    }
                }
            }
            #endregion

            #region Supply Chain Actors
            // A null actor collection simply produces no additional supply chain actors.
            if (cdsDeclarationItem.SupplyChainActors != null)
            {
                foreach (var cdsSca in cdsDeclarationItem.SupplyChainActors)
                {
                    var icsSca = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsAdditionalSupplyChainActor>();
                    icsSca.Role = cdsSca.Role;
                    icsSca.IdentificationNumber = cdsSca.Identifier;
                    icsDeclarationItem.AdditionalSupplyChainActors.Add(icsSca);
                }
            }
            #endregion

            #region DangerousGoods(UNDG Code)
            // The null-conditional makes a null code skip the block, and a whitespace-only code
            // trims to empty and is skipped too; otherwise exactly one entry is added, holding the
            // trimmed code, so " 1203 " is stored as "1203".
            if (!string.IsNullOrEmpty(cdsDeclarationItem.UndgCode?.Trim()))
            {
                var dangerousGoods = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsDangerousGoods>();
                dangerousGoods.UnNumber = cdsDeclarationItem.UndgCode.Trim();
                icsDeclarationItem.DangerousGoods.Add(dangerousGoods);
            }

            #endregion

            return icsDeclarationItem;
        }

        /// <summary>
        /// Creates a HouseConsignment item based on the data in the CDS declaration item.
        /// </summary>
        /// <param name="cdsDeclarationItem"></param>
        /// <param name="itemNumber">This is 'ref' because it gets updated within the hierarchy</param>
        /// <returns></returns>
        public IIcsHouseConsignmentItem CreateItemFromJobCdsDeclarationItem(ICdsDeclarationItem cdsDeclarationItem, ref int itemNumber)
        {
            // Numbering works as in the shipment variant: the counter is advanced first, then used
            // for the new item.
            var icsDeclarationItem = IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationHouseItemHierarchy(m_DomainEntitiesProvider, ++itemNumber);
            icsDeclarationItem.CommodityCode = cdsDeclarationItem.CommodityCode;
            icsDeclarationItem.DescriptionOfGoods = cdsDeclarationItem.GoodsDescription;
            icsDeclarationItem.CusCode = cdsDeclarationItem.CusCode;
            icsDeclarationItem.GrossMass = cdsDeclarationItem.GrossMass;
            #region Packages
            // As in the shipment variant, Packages must be non-null because it is enumerated
            // directly.
            foreach (ICdsPackage cdsPackage in cdsDeclarationItem.Packages)
            {
                var icsPackage = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsPackage>();
                icsPackage.TypeOfPackages = cdsPackage.Type;
                icsPackage.NumberOfPackages = cdsPackage.Number;
                icsPackage.ShippingMarks = cdsPackage.Marks;
                icsDeclarationItem.Packages.Add(icsPackage);
            }
            #endregion

            #region Supporting Documents
            //ics assistant doesn't encourage to supply any warning, locally accepted or wrong documents, so Job provides intentionally empty list.
            #endregion

            #region Supply Chain Actors
            //ics assistant doesn't encourage to supply any warning, locally accepted or wrong supply chain actors, so Job provides intentionally empty list.
            #endregion

            return icsDeclarationItem;
        }

        #region Helpers

        /// <summary>
        /// Lazily loads and caches the codes of every document type lookup flagged as a transport
        /// document; each result is cast to IIcsDocumentTypeCommonLookup, so a lookup result of
        /// another type would throw InvalidCastException.
        /// </summary>
        private IList<string> GetValidIcsTransportDocumentCodes()
        {
            if (m_ValidIcsTransportDocumentTypes == null)
            {
                //CDS-996 Load all valid ICS transport document types
                m_ValidIcsTransportDocumentTypes = m_LookupService
                            .Lookup(typeof(IIcsDocumentTypeCommonLookup), new SequoiaQuery("")).Cast<IIcsDocumentTypeCommonLookup>()
                            .Where(x => x.TransportDocument)
                            .Select(x => x.Code)
                            .ToList();
            }

            // Returns the cached list itself rather than a copy, so every call on this instance
            // sees the same instance.
            return m_ValidIcsTransportDocumentTypes;
        }
        
        #endregion
    }
}
