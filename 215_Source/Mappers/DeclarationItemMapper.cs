/*
 * Rebuilds the item list of an NCTS declaration from domain items. Existing items are removed
 * first. Each domain item then becomes a new persistence item: scalar fields are copied by name,
 * and lookup references such as countries, payment method, declaration type, package kinds and
 * document codes are fetched by code or key through the persistence manager. Child collections and
 * party links are then created under that item. Each collection helper skips a null list, and each
 * lookup is skipped when its domain reference is missing, so absent data leaves fields unset
 * instead of failing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Entities;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using INctsParty = CYRETIX.Sequoia.Common.Domain.Entities.Ncts.INctsParty;

namespace CYRETIX.Sequoia.NctsService.Mappers
{
    internal class DeclarationItemMapper
    {
        public void MapDeclarationItems(NctsDeclaration declarationToPopulate, IList<INctsDeclarationItem> domainDeclarationItems)
        {
            var persistenceManager = declarationToPopulate.PersistenceManager;

            // ToArray takes a snapshot first, because RemoveItem changes the same collection and
            // enumerating it directly would modify it mid-loop.
            foreach (var existingItem in declarationToPopulate.NctsDeclarationHeader.NctsDeclarationItems.ToArray())
            {
                declarationToPopulate.NctsDeclarationHeader.RemoveItem(existingItem);
            }

            foreach (var domainDeclarationItem in domainDeclarationItems)
            {
                // AddItem creates the item already attached to the declaration, and every helper
                // below reaches the persistence manager through this item.
                var declarationItem = declarationToPopulate.AddItem();

                // 1a. Map "easy" items same name/type
                declarationItem.InjectFrom(domainDeclarationItem);                
                
                // Declaration type
                declarationItem.NctsDeclarationType = GetDeclarationTypeLookupsRequest(domainDeclarationItem, declarationItem);
              
                // 2a. Map "medium" items (same name, different type)
                // Destination Country
                if (domainDeclarationItem.DestinationCountry != null)
                {
                    // The domain country is matched by its ISO code, not by any Id, so only
                    // IsoCode needs to be set on the incoming object.
                    var query = CountryQueries.GetCountryByIsoCode(domainDeclarationItem.DestinationCountry.IsoCode);
                    declarationItem.DestinationCountry = persistenceManager.GetEntity<Country>(query);
                }

                // Dispatch / Departure  Country
                if (domainDeclarationItem.DispatchCountry != null)
                {
                    var query = CountryQueries.GetCountryByIsoCode(domainDeclarationItem.DispatchCountry.IsoCode);
                    declarationItem.DispatchCountry = persistenceManager.GetEntity<Country>(query);
                }

                // Method of payment
                if (domainDeclarationItem.MethodOfPayment != null)
                {
                    // The payment method is resolved from its Code string through a dedicated
                    // query rather than copied, since the domain and persistence types differ.
                    var query = MethodOfPaymentQueries.GetTransportChargesMethodsOfPaymentbyCode(domainDeclarationItem.MethodOfPayment.Code);
                    declarationItem.MethodOfPayment = persistenceManager.GetEntity<MethodOfPayment>(query);
                }

                // 4. Create children records
                CreateContainers(domainDeclarationItem.Containers, declarationItem);
                // Each helper takes the new item as parent, so all child records hang under this
                // item and no other.
                CreateSensitiveGoods(domainDeclarationItem.SensitiveGoods, declarationItem);
                CreateNctsPackage(domainDeclarationItem.Packages, declarationItem);

                //5. Parties
                MapItemParties(declarationItem, domainDeclarationItem);

                //6.Produced document
                CreateProducedDocuments(domainDeclarationItem.ProducedDocuments, declarationItem);

                //7.Special mentions
                CreateSpecialMentions(domainDeclarationItem.SpecialMentions, declarationItem);

                //8. Previous administrative references
                MapPreviousAdministrativeReferences(declarationItem, domainDeclarationItem);
            }
        }

        private NctsDeclarationType GetDeclarationTypeLookupsRequest(INctsDeclarationItem domainDeclarationItem, NctsDeclarationItem declarationItem)
        {
            // Unlike the code-based lookups, the declaration type is fetched by primary key using
            // the domain Id. A null domain type yields null, which overwrites anything InjectFrom
            // may have set.
            return domainDeclarationItem.DeclarationType == null ? null : declarationItem.PersistenceManager.GetEntity<NctsDeclarationType>(new PrimaryKey(typeof(NctsDeclarationType), domainDeclarationItem.DeclarationType.Id));
        }

        private void CreateNctsPackage(IList<INctsDeclarationPackage> domainObjects, NctsDeclarationItem nctsDeclarationitem)
        {
            if (domainObjects == null)
            {
                return;
            }

            foreach (var domainObject in domainObjects)
            {
                // A package record is added even when PackageKind is null; in that case only the
                // count and marks are filled.
                var record = nctsDeclarationitem.AddPackage();
                if (domainObject.PackageKind != null)
                {
                    var query = PackageKindQueries.GetPackageKindFromCode(domainObject.PackageKind.Code);
                    record.PackageKind = nctsDeclarationitem.PersistenceManager.GetEntity<PackageKind>(query);
                }
                record.NumberOfPackages = domainObject.NumberOfPackages;
                record.Marks = domainObject.Marks;
            }
        }

        private void MapItemParties(NctsDeclarationItem nctsDeclarationItem, INctsDeclarationItem domainObject)
        {
            // Each of the four roles is mapped independently, so an item gets from zero to four
            // party link records depending on which roles are non-null.
            MapItemParty(nctsDeclarationItem, domainObject.Consignee);
            MapItemParty(nctsDeclarationItem, domainObject.Consignor);
            MapItemParty(nctsDeclarationItem, domainObject.SecurityConsignor);
            MapItemParty(nctsDeclarationItem, domainObject.SecurityConsignee);
        }

        private void MapItemParty(NctsDeclarationItem nctsDeclarationItem, INctsParty domainParty)
        {
            if (domainParty == null)
            {
                return;
            }

            // A fresh PartyMapper is created for each party; it returns the persisted party for
            // the domain data.
            PartyMapper partyMapper = new PartyMapper();

            var nctsParty = partyMapper.CreateNctsParty(nctsDeclarationItem.PersistenceManager, domainParty);

            // If no party business object comes back, no link record is made and the domain Id is
            // left unchanged.
            if (BusinessObjectFunctions.IsBusinessObjectNull(nctsParty))
            {
                return;
            }

            // This writes the persisted party key back onto the caller's domain object, a visible
            // side effect on the input.
            domainParty.Id = nctsParty.NctsPartyID;
            var record = nctsDeclarationItem.PersistenceManager.CreateEntity<NctsDeclarationItemParty>();

            // The primary key is set to a sequential GUID before AddToManager, so the entity is
            // registered with its key already in place; the relations are attached only
            // afterwards.
            record[record.PrimaryKeyName] = GuidComb.NewComb();
            record.AddToManager();
            record.NctsDeclarationItem = nctsDeclarationItem;
            record.NctsParty = nctsParty;
        }

        private void CreateContainers(IList<string> containers, NctsDeclarationItem nctsDeclarationitem)
        {
            if (containers == null)
            {
                return;
            }

            foreach (var containerNumber in containers)
            {
                // Null or empty container numbers are skipped, so fewer containers than input
                // strings may be created.
                if (String.IsNullOrEmpty(containerNumber))
                {
                    continue;
                }
                var record = nctsDeclarationitem.AddContainer();
                record.ContainerNumber = containerNumber;
            }
        }

        private void CreateSensitiveGoods(IList<INctsSensitiveGoods> sensitiveGoodsRecords, NctsDeclarationItem nctsDeclarationitem)
        {
            if (sensitiveGoodsRecords == null)
            {
                return;
            }

            foreach (var sensitiveGoodsRecord in sensitiveGoodsRecords)
            {
                var record = nctsDeclarationitem.AddSensitiveGoods();
                // The double is explicitly cast to decimal; NaN, infinity or values beyond decimal
                // range throw OverflowException here.
                record.Quantity = (decimal)sensitiveGoodsRecord.Quantity;
                record.Code = sensitiveGoodsRecord.Code;
            }
        }

        private void CreateProducedDocuments(IList<INctsDeclarationProducedDocument> domainObjects, NctsDeclarationItem nctsDeclarationitem)
        {
            if (domainObjects == null)
            {
                return;
            }

            foreach (var domainObject in domainObjects)
            {
                var record = nctsDeclarationitem.AddProducedDocument();
                // Same-name, same-type properties are copied by injection. Code is handled
                // separately because the domain Code is an object wrapping a string, and it is
                // looked up only when that string is non-empty.
                record.InjectFrom(domainObject);
                if (!String.IsNullOrEmpty(domainObject.Code?.Code))
                {
                    var query = NctsProducedDocumentCodeQueries.GetNctsProducedDocumentCodeByCode(domainObject.Code.Code);
                    record.NctsProducedDocumentCode = nctsDeclarationitem.PersistenceManager.GetEntity<NctsProducedDocumentCode>(query);
                }
            }
        }

        private void CreateSpecialMentions(IList<INctsDeclarationSpecialMention> domainObjects, NctsDeclarationItem nctsDeclarationitem)
        {
            if (domainObjects == null)
            {
                return;
            }

            foreach (var domainObject in domainObjects)
            {
                var record = nctsDeclarationitem.AddSpecialMention();
                record.InjectFrom(domainObject);
                // The domain ExportFromCountry maps to a property named Country, which name-based
                // injection cannot match, so it is resolved by ISO code here.
                if (!String.IsNullOrEmpty(domainObject.ExportFromCountry?.IsoCode))
                {
                    record.Country = nctsDeclarationitem.PersistenceManager.GetEntity<Country>(CountryQueries.GetCountryByIsoCode(domainObject.ExportFromCountry.IsoCode));
                }
            }
        }

        private void MapPreviousAdministrativeReferences(NctsDeclarationItem nctsDeclarationItem, INctsDeclarationItem domainObject)
        {
            if (domainObject.PreviousDocuments == null)
            {
                return;
            }

            foreach (var previousDocument in domainObject.PreviousDocuments)
            {
                var record = nctsDeclarationItem.AddPreviousDocument();

                if (!String.IsNullOrEmpty(previousDocument.Type?.Code))
                {
                    // The query is built inline as an equality match of the type's Code column
                    // against the incoming code.
                    var query = new RdbQuery(typeof(NctsPreviousDocumentType), NctsPreviousDocumentTypeDataRow.CodeEntityColumn, EntityQueryOp.EQ, previousDocument.Type.Code);

                    record.NctsPreviousDocumentType = nctsDeclarationItem.PersistenceManager.GetEntity<NctsPreviousDocumentType>(query);
                }
                // These two fields are copied even when the type lookup was skipped.
                record.OtherInformation = previousDocument.OtherInformation;
                record.Reference = previousDocument.Reference;
            }
        }
    }
}
