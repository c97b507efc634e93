/*
 * Builds an NCTS declaration from a movement. The header is stamped with the date, the user's site
 * city, a fixed dispatch country, and the movement's transport and party details. Then, when item
 * defaults are given, items are added from each consignment: agent inventories go through
 * NctsDeclarationBuildItem, while shipments are first flattened into private snapshot classes that
 * put CHIEF and JSON-stored CDS declarations into one shape. Each snapshot item becomes a
 * declaration item with packages, produced documents and a gross mass that is copied or
 * apportioned from the shipment weight. Header package and gross-mass totals are added up one
 * shipment at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using FensaFen.Persistence;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    /// <summary>
    /// One instance holds a package-kind cache, so lookups made while flattening CDS packages are
    /// shared by every Build call made on that instance.
    /// </summary>
    public class NctsDeclarationBuildFromMovement
    {
        /// <summary>
        /// The logger is keyed to the declaring type, found through reflection on the field's own
        /// initialiser.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns without changes when the declaration, the movement or the header is a null
        /// business object. When itemDefaults is null, only the header is filled and no items are
        /// added.
        /// </summary>
        public void Build(NctsDeclaration declarationToBuild, NctsMovement movementToBuildFrom, INctsItemDefaults itemDefaults)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(declarationToBuild) || BusinessObjectFunctions.IsBusinessObjectNull(movementToBuildFrom))
            {
                return;
            }

            var header = declarationToBuild.NctsDeclarationHeader;
            if (BusinessObjectFunctions.IsBusinessObjectNull(header))
            {
                return;
            }

            // The timestamp uses local time from DateTime.Now. The place is the upper-cased city
            // of the logged-in user's site, or empty when that city can't be found.
            header.DeclarationDate = DateTime.Now;
            header.DeclarationPlace = GetDeclarationPlace(declarationToBuild.PersistenceManager);
            header.DispatchCountry = declarationToBuild.PersistenceManager.GetEntity<Country>(RdbLibrary.CountryQueries.GetCountryByIsoCode("GB"));

            // This runs before any items exist, so it does not depend on consignment data.
            PopulateHeaderFromMovement(header, movementToBuildFrom);

            // Item defaults may not be ready
            if (itemDefaults != null)
            {
                // The movement's consignments may carry agent inventories, shipments or both. Each
                // kind is handled by its own pass in PopulateDeclarationFromConsignments.
                PopulateDeclarationFromConsignments(declarationToBuild, movementToBuildFrom.NctsShipmentConsignments, itemDefaults);

                // If no items were created then create a "holding" one so the user can edit values after creating the declaration.
                if (declarationToBuild.NctsDeclarationHeader.NctsDeclarationItems.Count == 0)
                {
                    // The holding item is added only when both passes created nothing. Examples
                    // are no consignments, or only shipments whose items were all skipped.
                    header.AddItem();
                }
            }
        }

        /// <summary>
        /// Adds two produced documents, built from Master and from House. The guard checks only
        /// Master, so the House document is still added with whatever House holds, even when it is
        /// empty.
        /// </summary>
        private void AddProducedDocumentForHouseBillOfLading(FlattenedShipment shipment, NctsDeclarationItem nctsDeclarationItem)
        {
            if (string.IsNullOrEmpty(shipment.Master))
            {
                return;
            }

            // A document is created only if the lookup in AddProducedDocumentFromShipmentCategory
            // finds a code row. A missing code drops that one document without any error.
            AddProducedDocumentFromShipmentCategory(nctsDeclarationItem, "704", shipment.Master);
            AddProducedDocumentFromShipmentCategory(nctsDeclarationItem, "714", shipment.House);
        }

        private void AddProducedDocumentForMasterBillOfLading(FlattenedShipment shipment, NctsDeclarationItem nctsDeclarationItem)
        {
            if (string.IsNullOrEmpty(shipment.Master))
            {
                return;
            }

            AddProducedDocumentFromShipmentCategory(nctsDeclarationItem, "705", shipment.Master);
        }

        /// <summary>
        /// Uses the air-waybill form of the master reference from GetFormattedMasterReference. No
        /// document is added when Master is null or empty.
        /// </summary>
        private void AddProducedDocumentForHouseAirWaybill(FlattenedShipment shipment, NctsDeclarationItem nctsDeclarationItem)
        {
            var formattedMasterReference = GetFormattedMasterReference(shipment);
            if (string.IsNullOrEmpty(formattedMasterReference))
            {
                return;
            }

            AddProducedDocumentFromShipmentCategory(nctsDeclarationItem, "741", formattedMasterReference);
            AddProducedDocumentFromShipmentCategory(nctsDeclarationItem, "703", shipment.House);
        }

        private void AddProducedDocumentForBasicAirWaybill(FlattenedShipment shipment, NctsDeclarationItem nctsDeclarationItem)
        {
            var formattedMasterReference = GetFormattedMasterReference(shipment);
            if (string.IsNullOrEmpty(formattedMasterReference))
            {
                return;
            }

            AddProducedDocumentFromShipmentCategory(nctsDeclarationItem, "740", formattedMasterReference);
        }

        /// <summary>
        /// Looks up the produced-document code row by its code string, then adds a document with
        /// that code and the given reference. The reference parameter also carries House values,
        /// not only master references. When the code row is a null business object, nothing is
        /// added.
        /// </summary>
        private void AddProducedDocumentFromShipmentCategory(NctsDeclarationItem nctsDeclarationItem, string documentType, string masterReference)
        {
            var nctsProducedDocumentCode =
                nctsDeclarationItem.PersistenceManager.GetEntity<NctsProducedDocumentCode>(
                    RdbLibrary.NctsProducedDocumentCodeQueries.GetNctsProducedDocumentCodeByCode(documentType));
            if (BusinessObjectFunctions.IsBusinessObjectNull(nctsProducedDocumentCode))
            {
                return;
            }

            var nctsDocument = nctsDeclarationItem.AddProducedDocument();
            nctsDocument.NctsProducedDocumentCode = nctsProducedDocumentCode;
            nctsDocument.Reference = masterReference;
        }

        /// <summary>
        /// Normalises Master into a prefix-hyphen-serial form. For example, "12345678901" (11
        /// characters) becomes "123-45678901". A longer value that contains a hyphen, such as
        /// "123-45678901", is rebuilt from characters 0–2 and 4–11, which gives "123-45678901"
        /// again. Any other value is returned unchanged, and null or empty gives null.
        /// </summary>
        private string GetFormattedMasterReference(FlattenedShipment shipment)
        {
            string formattedMasterReference = null;

            if (!string.IsNullOrEmpty(shipment.Master))
            {
                if (shipment.Master.Length == 11)
                {
                    formattedMasterReference = string.Format(
                        "{0}-{1}",
                        shipment.Master.Substring(0, 3),
                        shipment.Master.Substring(3, 8));
                }
                else if (shipment.Master.Length > 11 && shipment.Master.Contains("-"))
                {
                    // The fourth character is dropped whatever it is. The Contains check only
                    // proves that a hyphen appears somewhere in the string.
                    formattedMasterReference = string.Format(
                        "{0}-{1}",
                        shipment.Master.Substring(0, 3),
                        shipment.Master.Substring(4, 8));
                }
                else
                {
                    formattedMasterReference = shipment.Master;
                }
            }

            return formattedMasterReference;
        }

        /// <summary>
        /// Appends one package line to the item. numberOfPackages may be null and is stored as it
        /// is.
        /// </summary>
        private static void AddPackage(NctsDeclarationItem declarationItem, int? numberOfPackages, PackageKind packageKind, string marks)
        {
            var nctsPackage = declarationItem.AddPackage();
            nctsPackage.PackageKind = packageKind;
            nctsPackage.NumberOfPackages = numberOfPackages;
            nctsPackage.Marks = marks;
        }

        /// <summary>
        /// Returns an empty string when there is no logged-in user, no site address, or an empty
        /// city. It never returns null.
        /// </summary>
        private string GetDeclarationPlace(PersistenceManager manager)
        {
            var user = manager.GetLoggedInUser();
            if (BusinessObjectFunctions.IsBusinessObjectNull(user))
            {
                return string.Empty;
            }

            var address = manager.GetEntity<Address>(RdbLibrary.AddressQueries.GetUserSiteAddress(user));
            if (!BusinessObjectFunctions.IsBusinessObjectNull(address) && !string.IsNullOrEmpty(address.City))
            {
                return address.City.ToUpper();
            }

            return string.Empty;
        }

        /// <summary>
        /// Runs in two passes over the consignments. The first pass sets the shared itemDefaults
        /// from each agent inventory and builds an item from them; because the defaults object is
        /// changed in place, each inventory overwrites the previous one before its own Build call.
        /// The second pass flattens the shipments and builds items, then header totals, for each
        /// one.
        /// </summary>
        private void PopulateDeclarationFromConsignments(NctsDeclaration declarationToBuild, ReadOnlyEntityList<NctsShipmentConsignment> nctsShipmentConsignments, INctsItemDefaults itemDefaults)
        {
            var agentInventories = nctsShipmentConsignments.Where(x => !BusinessObjectFunctions.IsBusinessObjectNull(x.AgentInventory)).Select(x => x.AgentInventory).ToArray();
            foreach (var agentInventory in agentInventories)
            {
                itemDefaults.SetDefaultsFromAgentInventory(agentInventory);

                NctsDeclarationBuildItem.Build(declarationToBuild, itemDefaults);
            }

            var shipments = nctsShipmentConsignments.Where(x => !BusinessObjectFunctions.IsBusinessObjectNull(x.Shipment)).Select(x => x.Shipment).ToArray();
            if (!shipments.Any())
            {
                return;
            }

            foreach (var flattenedShipment in FlattenShipmentData(shipments))
            {
                // Collects every package from every declaration item of every job in this
                // shipment. This list decides whether the whole shipment can be shown as a single
                // package kind.
                var packages = flattenedShipment.JobHeaders.SelectMany(job => job.Declarations.SelectMany(decs => decs.DeclarationItems.SelectMany(items => items.Packages))).ToList();
                FlattenedPackage packageOnFirstItem = null;
                // When all packages share one kind code, each created item gets one package line
                // of that kind instead of copies of its own packages. An empty list counts as
                // matching, but FirstOrDefault then returns null and the per-item path is used.
                if (DoAllPackagesMatchAcrossAllAssociatedDeclarationItems(packages))
                {
                    packageOnFirstItem = packages.FirstOrDefault(x => !BusinessObjectFunctions.IsBusinessObjectNull(x.PackageKind));
                }

                BuildDeclarationFromDeclarationItems(declarationToBuild, packageOnFirstItem, flattenedShipment);

                // The header total is added to rather than replaced, so several shipments add up.
                // For example, shipments with 5 and 7 packages give 12 when the header started as
                // null.
                IncrementNctsDeclarationHeaderPackagesWithCombinedDeclarationTotal(declarationToBuild, flattenedShipment);

                // This can happen if we have multiple shipments. Gross weight must be incremented each time.
                IncrementGrossMassOnNctsDeclarationHeaderFromShipmentGrossMass(declarationToBuild.NctsDeclarationHeader, flattenedShipment.GrossWeight);
            }
        }

        /// <summary>
        /// A null header total is first set to 0, because adding to a null int? would keep it null.
        /// Declarations without TotalPackages add nothing.
        /// </summary>
        private static void IncrementNctsDeclarationHeaderPackagesWithCombinedDeclarationTotal(NctsDeclaration declarationToBuild, FlattenedShipment shipment)
        {
            if (!declarationToBuild.NctsDeclarationHeader.TotalNumberOfPackages.HasValue)
            {
                declarationToBuild.NctsDeclarationHeader.TotalNumberOfPackages = 0;
            }

            // Now we sum them up and combined everything.
            declarationToBuild.NctsDeclarationHeader.TotalNumberOfPackages +=
                shipment.JobHeaders.Sum(
                    job => job.Declarations.Where(dec => dec.TotalPackages.HasValue).Sum(
                        dec => dec.TotalPackages.Value));
        }

        /// <summary>
        /// Creates declaration items for every snapshot item in the shipment, job by job, in
        /// flattened order. Items with no gross mass of their own get a share of the shipment
        /// weight. If any included item lacked gross mass, a final step moves the rounding
        /// remainder onto the last created item.
        /// </summary>
        private void BuildDeclarationFromDeclarationItems(NctsDeclaration declarationToBuild, FlattenedPackage packageOnFirstItem, FlattenedShipment shipment)
        {
            // Stays true until an item is actually created. A skipped first item therefore leaves
            // the package total to the next created item.
            var isFirstItemCreated = true;
            // The same total that is later added to the header. It is placed on the first created
            // item when a shared package kind is used.
            int totalPackages = shipment.JobHeaders.Sum(jobs => jobs.Declarations.Where(dec => dec.TotalPackages.HasValue).Sum(dec => dec.TotalPackages.Value));
            var itemGrossMass = shipment.GrossWeight;
            var totalNetMassOfAllDeclarationItems = GetTotalNetMassOfAllDeclarationItems(shipment.JobHeaders);
            var totalGrossMassOfAllDeclarationItems = GetTotalGrossMassOfAllDeclarationItems(shipment.JobHeaders);
            var totalNetMassOfAllDeclarationItemsWhereGrossMassNull = GetTotalNetMassOfAllDeclarationItemsWhereGrossMassIsNotSet(shipment.JobHeaders);

            // Ratio
            double ratio = 0;
            if (itemGrossMass.HasValue && itemGrossMass.Value > 0 && totalNetMassOfAllDeclarationItems.HasValue && totalNetMassOfAllDeclarationItems.Value > 0)
            {
                ratio = itemGrossMass.Value / totalNetMassOfAllDeclarationItems.Value;
            }

            IList<NctsDeclarationItem> nctsItemsAcrossShipment = new List<NctsDeclarationItem>();
            foreach (var jobHeader in shipment.JobHeaders)
            {
                foreach (var item in jobHeader.Declarations.SelectMany(dec => dec.DeclarationItems))
                {
                    // The job reference is trimmed; a null JobReference stays null. A null result
                    // means the item was skipped, for example because of a "DEL" commodity code.
                    var nctsDeclarationItem = BuildNctsDeclarationItem(declarationToBuild, item, packageOnFirstItem, shipment, jobHeader.JobReference?.Trim(), isFirstItemCreated, totalPackages);
                    if (BusinessObjectFunctions.IsBusinessObjectNull(nctsDeclarationItem))
                    {
                        continue;
                    }

                    nctsItemsAcrossShipment.Add(nctsDeclarationItem);

                    // NetMass must be set before the apportioning call, because
                    // ApportionGrossMassForItem compares its result against the created item's
                    // NetMass.
                    nctsDeclarationItem.NetMass = item.NetMass;
                    if (item.GrossMass.HasValue)
                    {
                        nctsDeclarationItem.GrossMass = item.GrossMass;
                    }
                    else
                    {
                        nctsDeclarationItem.GrossMass = ApportionGrossMassForItem(itemGrossMass, totalGrossMassOfAllDeclarationItems,
                            totalNetMassOfAllDeclarationItemsWhereGrossMassNull, item, nctsDeclarationItem);
                    }

                    isFirstItemCreated = false;
                }
            }

            // When every included source item already had gross mass, the copied values are kept
            // as they are and nothing is rebalanced.
            if (!DoAllShipmentItemsHaveGrossMass(shipment.JobHeaders))
            {
                EnsureShipmentTotalGrossMassIsEqualToTheTotalCreatedNctsDeclarationItemsGrossMass(ratio, itemGrossMass, nctsItemsAcrossShipment);
            }
        }

        /// <summary>
        /// Shares out the shipment weight that is not covered by items with their own gross mass,
        /// in proportion to net mass. For example, with shipment 100, declared gross masses summing
        /// to 40, and 30 of net mass among items without gross mass, the difference is 60 and the
        /// multiplier is 2, so an item with net 10 gets 20.000.
        /// </summary>
        private static double? ApportionGrossMassForItem(double? shipmentTotalGrossWeight,
            double? totalItemGrossMassForThisShipment,
            double totalItemNetMassForThisShipmentWhereGrossMassIsNotSet,
            FlattenedDeclarationItem item,
            NctsDeclarationItem createdNctsDeclarationItem)
        {
            if (!(item.NetMass.HasValue && shipmentTotalGrossWeight.HasValue))
            {
                return null;
            }

            // When the declared-gross total is null, the subtraction is null and the difference
            // falls back to 0. This path then returns null.
            double difference = (shipmentTotalGrossWeight.Value - totalItemGrossMassForThisShipment) ?? 0;
            // Returns null when the uncovered weight is under 0.001 in size, or when no net mass
            // remains to share it over. Both cases avoid a zero or meaningless division.
            if (!(Math.Abs(difference) >= 0.001) || !(totalItemNetMassForThisShipmentWhereGrossMassIsNotSet > 0))
            {
                return null;
            }

            var framentMultiplierForThisItem = difference / totalItemNetMassForThisShipmentWhereGrossMassIsNotSet;
            var calculatedGrossMassForItem =
                Math.Round(framentMultiplierForThisItem * item.NetMass.Value, 3,
                    MidpointRounding.AwayFromZero);
            // A result that is zero, negative, or below the item's net mass is rejected and
            // returns null. For example, a shipment lighter than its declared gross masses gives a
            // negative share.
            if (calculatedGrossMassForItem > 0 && calculatedGrossMassForItem >= createdNctsDeclarationItem.NetMass)
            {
                return calculatedGrossMassForItem;
            }

            return null;
        }

        /// <summary>
        /// Sums net mass only over items that are not "DEL", that have a net mass and that have no
        /// gross mass. These are the items that share the uncovered weight.
        /// </summary>
        private double GetTotalNetMassOfAllDeclarationItemsWhereGrossMassIsNotSet(
            IList<FlattenedJobHeader> shipmentJobHeaders)
        {
            return
                shipmentJobHeaders.SelectMany(
                    jobs =>
                        jobs.Declarations.SelectMany(decs => decs.DeclarationItems))
                    .Where(
                        item =>
                            !("DEL".Equals(item.TaricCommodityCode, StringComparison.InvariantCultureIgnoreCase)) &&
                            item.NetMass.HasValue && !item.GrossMass.HasValue)
                    .Sum(item => item.NetMass.Value);
        }

        /// <summary>
        /// Items with commodity code "DEL" are ignored, matching the items that
        /// BuildNctsDeclarationItem skips. An empty shipment counts as all having gross mass.
        /// </summary>
        private bool DoAllShipmentItemsHaveGrossMass(IList<FlattenedJobHeader> shipmentJobHeaders)
        {
            foreach (var item in shipmentJobHeaders.SelectMany(jobs => jobs.Declarations.SelectMany(decs => decs.DeclarationItems)))
            {
                if (!("DEL".Equals(item.TaricCommodityCode, StringComparison.InvariantCultureIgnoreCase)))
                {
                    if (!item.GrossMass.HasValue)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The sum over no matching items is 0, so callers get 0 rather than null.
        /// </summary>
        private double? GetTotalGrossMassOfAllDeclarationItems(IList<FlattenedJobHeader> shipmentJobHeaders)
        {
            return
                shipmentJobHeaders.SelectMany(
                    jobs =>
                        jobs.Declarations.SelectMany(
                            decs => decs.DeclarationItems.Where(
                                item => !"DEL".Equals(item.TaricCommodityCode, StringComparison.InvariantCultureIgnoreCase) && item.GrossMass.HasValue)))
                    .Sum(item => item.GrossMass.Value);
        }

        /// <summary>
        /// Makes the item gross masses add up to the shipment weight by adding the rounding
        /// remainder to the last created item. For example, with shipment 100.000 and items summing
        /// to 99.999, the last item gains 0.001.
        /// </summary>
        private static void EnsureShipmentTotalGrossMassIsEqualToTheTotalCreatedNctsDeclarationItemsGrossMass(double ratio, double? shipmentTotalGrossWeight, IList<NctsDeclarationItem> nctsItemsAcrossShipment)
        {
            // Skips the adjustment when the ratio gate is closed, when there is no shipment
            // weight, or when any created item still has null gross mass, since apportioning can
            // return null.
            if (ratio.Equals(0) || !shipmentTotalGrossWeight.HasValue || nctsItemsAcrossShipment.Any(x => !x.GrossMass.HasValue))
            {
                return;
            }

            var totalNctsDeclarationItemGrossMasses = nctsItemsAcrossShipment.Sum(x => x.GrossMass.Value);
            // Only a shortfall is corrected. When items already weigh more than the shipment,
            // their values are kept.
            if (shipmentTotalGrossWeight < totalNctsDeclarationItemGrossMasses)
            {
                return;
            }

            double difference =
                Math.Round(shipmentTotalGrossWeight.Value - totalNctsDeclarationItemGrossMasses, 3,
                    MidpointRounding.AwayFromZero);
            if (Math.Abs(difference) >= 0.001)
            {
                var lastItem = nctsItemsAcrossShipment.LastOrDefault();
                if (lastItem != null && lastItem.GrossMass.HasValue)
                {
                    lastItem.GrossMass = Math.Round(difference + lastItem.GrossMass.Value, 3, MidpointRounding.AwayFromZero);
                }
            }
        }

        /// <summary>
        /// Net mass total over included items. It feeds only the ratio gate in
        /// BuildDeclarationFromDeclarationItems.
        /// </summary>
        private double? GetTotalNetMassOfAllDeclarationItems(
            IList<FlattenedJobHeader> jobHeaders)
        {
            return
                jobHeaders.SelectMany(
                    jobs =>
                        jobs.Declarations.SelectMany(decs => decs.DeclarationItems))
                    .Where(
                        item =>
                            !("DEL".Equals(item.TaricCommodityCode, StringComparison.InvariantCultureIgnoreCase)) &&
                            (item.NetMass.HasValue))
                    .Sum(item => item.NetMass.Value);
        }

        /// <summary>
        /// Adds one declaration item for a snapshot item and returns it, or returns null when
        /// inputs are missing or the commodity code is exactly "DEL". A header item is created only
        /// after those checks pass.
        /// </summary>
        private NctsDeclarationItem BuildNctsDeclarationItem(NctsDeclaration declarationToBuild,
            FlattenedDeclarationItem item,
            FlattenedPackage packageOnFirstItem,
            FlattenedShipment shipment,
            string jobReference,
            bool isFirstItemAssociatedWithShipment, int packageTotal)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(declarationToBuild) || (item == null))
            {
                return null;
            }

            var header = declarationToBuild.NctsDeclarationHeader;
            if (BusinessObjectFunctions.IsBusinessObjectNull(header))
            {
                return null;
            }

            if (!string.IsNullOrEmpty(item.TaricCommodityCode) && item.TaricCommodityCode == "DEL")
            {
                return null;
            }

            var nctsDeclarationItem = header.AddItem();
            nctsDeclarationItem.CommodityCode = item.TaricCommodityCode;
            nctsDeclarationItem.GoodsDescription = item.GoodsDescription;

            if (packageOnFirstItem != null)
            {
                // In shared-kind mode, the first created item carries the shipment's package total
                // and later items carry 0. The marks come from the item's own first package.
                AddPackage(nctsDeclarationItem, isFirstItemAssociatedWithShipment ? packageTotal : (int?)0, packageOnFirstItem.PackageKind, item.Packages.FirstOrDefault()?.Marks);
            }
            else
            {
                foreach (var package in item.Packages)
                {
                    AddPackage(nctsDeclarationItem, package.NumberOfPackages, package.PackageKind, package.Marks);
                }
            }

            // The same code row is used for both the MRN and job-reference documents. If it is
            // missing, the item is returned without any produced documents, including the
            // category-specific ones below.
            var nctsProducedDocumentCode = nctsDeclarationItem.PersistenceManager.GetEntity<NctsProducedDocumentCode>(RdbLibrary.NctsProducedDocumentCodeQueries.GetNctsProducedDocumentCodeByCode("ZZZ"));

            if (BusinessObjectFunctions.IsBusinessObjectNull(nctsProducedDocumentCode))
            {
                return nctsDeclarationItem;
            }

            var chiefDocument = nctsDeclarationItem.AddProducedDocument();
            chiefDocument.NctsProducedDocumentCode = nctsProducedDocumentCode;
            // Parent is set during flattening, so the MRN and the CDS flag come from the item's
            // own declaration.
            chiefDocument.Reference = item.Parent.Mrn;
            chiefDocument.OtherInformation = item.Parent.IsCdsDeclaration ? "CDS EXPORT MRN" : "CHIEF EXPORT MRN";

            var jobReferenceDocument = nctsDeclarationItem.AddProducedDocument();
            jobReferenceDocument.NctsProducedDocumentCode = nctsProducedDocumentCode;
            jobReferenceDocument.Reference = jobReference;
            jobReferenceDocument.OtherInformation = "JOB REFERENCE";

            // Each category row is fetched through the shipment's persistence manager for
            // comparison. A category that matches none of these branches adds no extra document.
            if (shipment.ShipmentCategory == ShipmentCategoryDataRow.BasicAirwayBill(shipment.PersistenceManager))
            {
                AddProducedDocumentForBasicAirWaybill(shipment, nctsDeclarationItem);
            }
            else if (shipment.ShipmentCategory == ShipmentCategoryDataRow.HouseAirwayBill(shipment.PersistenceManager) || shipment.ShipmentCategory == ShipmentCategoryDataRow.CoLoadHouseAirwayBill(shipment.PersistenceManager) || shipment.ShipmentCategory == ShipmentCategoryDataRow.BackToBackHouseAirwayBill(shipment.PersistenceManager))
            {
                AddProducedDocumentForHouseAirWaybill(shipment, nctsDeclarationItem);
            }
            else if (shipment.ShipmentCategory == ShipmentCategoryDataRow.MasterBillOfLading(shipment.PersistenceManager))
            {
                AddProducedDocumentForMasterBillOfLading(shipment, nctsDeclarationItem);
            }
            else if (shipment.ShipmentCategory == ShipmentCategoryDataRow.HouseBillOfLading(shipment.PersistenceManager))
            {
                AddProducedDocumentForHouseBillOfLading(shipment, nctsDeclarationItem);
            }

            return nctsDeclarationItem;
        }

        /// <summary>
        /// Compares kind codes with an ordinal, case-sensitive match. While the comparison code is
        /// still empty, each package's code replaces it. For example, codes "CT", "CT", "BX" return
        /// false, and "CT", "CT" return true.
        /// </summary>
        private bool DoAllPackagesMatchAcrossAllAssociatedDeclarationItems(IList<FlattenedPackage> packages)
        {
            string typeCodeForComparison = string.Empty;

            foreach (var package in packages)
            {
                if (string.IsNullOrEmpty(typeCodeForComparison))
                {
                    typeCodeForComparison = package.PackageKind.Code;
                }
                else if (!typeCodeForComparison.Equals(package.PackageKind.Code, StringComparison.InvariantCulture))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Null on either side counts as 0. For example, a header of 150 plus a shipment of null
        /// stays at 150.
        /// </summary>
        private static void IncrementGrossMassOnNctsDeclarationHeaderFromShipmentGrossMass(NctsDeclarationHeader declarationHeader, double? grossMass)
        {
            var totalGrossMass = declarationHeader.TotalGrossMass ?? 0;
            declarationHeader.TotalGrossMass = totalGrossMass + (grossMass ?? 0);
        }

        /// <summary>
        /// Both the departure and border transport fields take the movement's single identity,
        /// country and mode.
        /// </summary>
        private static void PopulateHeaderFromMovement(NctsDeclarationHeader headerToPopulate, NctsMovement movementToBuildFrom)
        {
            headerToPopulate.DestinationCountry = movementToBuildFrom.DestinationCountry;
            headerToPopulate.DepartureTransportIdentity = movementToBuildFrom.TransportIdentity;
            headerToPopulate.DepartureTransportCountry = movementToBuildFrom.TransportCountry;
            headerToPopulate.BorderTransportCountry = movementToBuildFrom.TransportCountry;
            headerToPopulate.BorderTransportIdentity = movementToBuildFrom.TransportIdentity;
            headerToPopulate.InlandTransportMode = movementToBuildFrom.TransportMode;
            headerToPopulate.BorderTransportMode = movementToBuildFrom.TransportMode;

            // The principal party is filled only when the principal account lookup finds a row.
            // Consignee and consignor are always built from the movement.
            var account = headerToPopulate.PersistenceManager.GetEntity<Account>(RdbLibrary.AccountQueries.GetMovementPrincipalAccount());
            if (!BusinessObjectFunctions.IsBusinessObjectNull(account))
            {
                NctsPartyBuilder.BuildParty(headerToPopulate.PrincipalParty, account);
            }

            NctsPartyBuilder.BuildParty(headerToPopulate.ConsigneeParty, movementToBuildFrom.Consignee);
            NctsPartyBuilder.BuildParty(headerToPopulate.ConsignorParty, movementToBuildFrom.Consignor);
        }

        /// <summary>
        /// Copies shipment data into the private snapshot classes so that CHIEF and CDS sources
        /// look the same. Each snapshot keeps the shipment's persistence manager for later category
        /// lookups.
        /// </summary>
        private IList<FlattenedShipment> FlattenShipmentData(Shipment[] shipments)
        {
            IList<FlattenedShipment> flattenedShipments = new List<FlattenedShipment>();
            foreach (var shipment in shipments)
            {
                var flattenedShipment = new FlattenedShipment(shipment.PersistenceManager)
                {
                    Master = shipment.Master,
                    House = shipment.House,
                    GrossWeight = shipment.GrossWeight,
                    ShipmentCategory = shipment.ShipmentCategory,
                    JobHeaders = GetFlattenedJobHeaders(shipment.JobHeaders)
                };
                flattenedShipments.Add(flattenedShipment);
            }

            return flattenedShipments;
        }

        private IList<FlattenedJobHeader> GetFlattenedJobHeaders(ReadOnlyEntityList<JobHeader> shipmentJobHeaders)
        {
            IList<FlattenedJobHeader> flattenedJobHeaders = new List<FlattenedJobHeader>();
            foreach (var jobHeader in shipmentJobHeaders)
            {
                var flattenedJobHeader = new FlattenedJobHeader
                {
                    JobReference = jobHeader.JobReference,
                    Declarations = GetFlattenedDeclarations(jobHeader.Declarations, jobHeader.CdsDeclarations, jobHeader.PersistenceManager)
                };

                flattenedJobHeaders.Add(flattenedJobHeader);
            }

            return flattenedJobHeaders;
        }

        /// <summary>
        /// CHIEF declarations are added before CDS ones. This order decides which created item is
        /// first, which gets the package total, and which is last, which gets the gross-mass
        /// remainder.
        /// </summary>
        private IList<FlattenedDeclaration> GetFlattenedDeclarations(IEnumerable<Declaration> chiefDeclarations, IEnumerable<CdsDeclaration> cdsDeclarations, PersistenceManager persistenceManager)
        {
            var flattenedDeclarations = new List<FlattenedDeclaration>();
            foreach (var declaration in chiefDeclarations)
            {
                var flattenedDeclaration = new FlattenedDeclaration
                {
                    Mrn = declaration.SadHeader.GetLastResponse().Mrn,
                    TotalPackages = declaration.TotalPackages
                };
                flattenedDeclaration.DeclarationItems = GetFlattenedDeclarationItems(declaration.SadHeader.DeclarationItems, flattenedDeclaration);

                flattenedDeclarations.Add(flattenedDeclaration);
            }

            foreach (var declaration in cdsDeclarations)
            {
                // CDS header fields come from JSON stored on the declaration. JSON members with no
                // matching property are ignored rather than raising an error.
                var flattenedCdsDeclarationHeader = JsonConvert.DeserializeObject<CdsDeclarationHeaderData>(declaration.HeaderData,
                                  new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore });

                var flattenedDeclaration = new FlattenedDeclaration { IsCdsDeclaration = true };
                flattenedDeclaration.Mrn = declaration.MovementReferenceNumber;
                flattenedDeclaration.TotalPackages = flattenedCdsDeclarationHeader.TotalPackages;

                // The parent snapshot is passed down so each item can reach its declaration's MRN
                // and CDS flag.
                flattenedDeclaration.DeclarationItems = GetFlattenedCdsDeclarationItems(declaration.CdsDeclarationItems, flattenedDeclaration, persistenceManager);
                flattenedDeclarations.Add(flattenedDeclaration);
            }

            return flattenedDeclarations;
        }

        private IList<FlattenedDeclarationItem> GetFlattenedCdsDeclarationItems(ReadOnlyEntityList<CdsDeclarationItem> cdsDeclarationItems,
                                                                                FlattenedDeclaration flattenedCdsDeclaration, PersistenceManager persistenceManager)
        {
            IList<FlattenedDeclarationItem> flattenedDeclarationItems = new List<FlattenedDeclarationItem>();
            foreach (var cdsDeclarationItem in cdsDeclarationItems)
            {
                // Item fields are deserialized from the item's JSON. The commodity code becomes
                // the TARIC code used for the "DEL" checks.
                var flattenedCdsDeclarationItem = JsonConvert.DeserializeObject<CdsDeclarationItemData>(
                    cdsDeclarationItem.ItemData, new JsonSerializerSettings {MissingMemberHandling = MissingMemberHandling.Ignore});
                var flattenedDeclarationItem = new FlattenedDeclarationItem
                {
                    GoodsDescription = flattenedCdsDeclarationItem.GoodsDescription,
                    GrossMass = flattenedCdsDeclarationItem.GrossMass,
                    NetMass = flattenedCdsDeclarationItem.NetMass,
                    TaricCommodityCode = flattenedCdsDeclarationItem.CommodityCode,
                    Packages = GetFlattenedCdsPackages(flattenedCdsDeclarationItem.Packages, persistenceManager),
                    Parent = flattenedCdsDeclaration
                };
                flattenedDeclarationItems.Add(flattenedDeclarationItem);
            }
            return flattenedDeclarationItems;
        }

        /// <summary>
        /// A null package list gives an empty list, so the item later gets no package lines in the
        /// per-item path.
        /// </summary>
        private IList<FlattenedPackage> GetFlattenedCdsPackages(IList<CdsDeclarationPackageData> packages, PersistenceManager persistenceManager)
        {
            IList<FlattenedPackage> flattenedPackages = new List<FlattenedPackage>();

            if (packages == null)
            {
                return flattenedPackages;
            }

            foreach (var package in packages)
            {
                var flattenedPackage = new FlattenedPackage
                {
                    NumberOfPackages = package.Number,
                    Marks = package.Marks,
                    PackageKind = GetPackageKindBusinessObject(persistenceManager, package.Type) 
                };
                flattenedPackages.Add(flattenedPackage);
            }

            return flattenedPackages;
        }

        /// <summary>
        /// Maps package kind codes to the entities found for them. Codes that don't resolve are
        /// stored as the null entity, so they aren't queried again.
        /// </summary>
        private readonly IDictionary<string, PackageKind> m_CachedPackageKinds = new Dictionary<string, PackageKind>();
        private PackageKind GetPackageKindBusinessObject(PersistenceManager persistenceManager, string packageKindCode)
        {
            PackageKind cachedPackageKind;
            // A null code can't be used as a dictionary key, so it returns the null entity without
            // caching.
            if (packageKindCode == null)
            {
                return persistenceManager.GetNullEntity<PackageKind>();
            }

            if (m_CachedPackageKinds.TryGetValue(packageKindCode, out cachedPackageKind))
            {
                return cachedPackageKind;
            }

            var packageKind =
                persistenceManager.GetEntity<PackageKind>(RdbLibrary.PackageKindQueries.GetPackageKindFromCode(packageKindCode));

            if (BusinessObjectFunctions.IsBusinessObjectNull(packageKind))
            {
                var nullPackageKind = persistenceManager.GetNullEntity<PackageKind>();
                m_CachedPackageKinds.Add(packageKindCode, nullPackageKind);
                return nullPackageKind;
            }

            m_CachedPackageKinds.Add(packageKindCode, packageKind);
            return packageKind;

        }

        /// <summary>
        /// Copies CHIEF declaration items into snapshots. Each one links back to its parent so the
        /// MRN documents can be built.
        /// </summary>
        private IList<FlattenedDeclarationItem> GetFlattenedDeclarationItems(
            ReadOnlyEntityList<DeclarationItem> declarationItems,
            FlattenedDeclaration flattenedDeclaration)
        {
            IList<FlattenedDeclarationItem> flattenedDeclarationItems = new List<FlattenedDeclarationItem>();
            foreach (var declarationItem in declarationItems)
            {
                var flattenedDeclarationItem = new FlattenedDeclarationItem
                {
                    GoodsDescription = declarationItem.GoodsDescription,
                    GrossMass = declarationItem.GrossMass,
                    NetMass = declarationItem.NetMass,
                    TaricCommodityCode = declarationItem.TaricCommodityCode,
                    Packages = GetFlattenedPackages(declarationItem.Packages),
                    Parent = flattenedDeclaration
                };
                flattenedDeclarationItems.Add(flattenedDeclarationItem);
            }

            return flattenedDeclarationItems;
        }

        /// <summary>
        /// CHIEF packages already hold PackageKind entities, so no code lookup or cache is needed.
        /// </summary>
        private IList<FlattenedPackage> GetFlattenedPackages(ReadOnlyEntityList<Package> declarationItemPackages)
        {
            IList<FlattenedPackage> flattenedPackages = new List<FlattenedPackage>();
            foreach (var package in declarationItemPackages)
            {
                var flattenedPackage = new FlattenedPackage
                {
                    NumberOfPackages = package.NumberOfPackages,
                    PackageKind = package.PackageKind,
                    Marks = package.Marks
                };
                flattenedPackages.Add(flattenedPackage);
            }

            return flattenedPackages;
        }

        /// <summary>
        /// A snapshot of one shipment. The persistence manager is fixed at construction because
        /// category comparisons need it.
        /// </summary>
        private class FlattenedShipment
        {
            public PersistenceManager PersistenceManager { get; }
            public double? GrossWeight { get; set; }
            public string Master { get; set; }
            public string House { get; set; }
            public ShipmentCategory ShipmentCategory { get; set; }
            public IList<FlattenedJobHeader> JobHeaders { get; set; }

            public FlattenedShipment(PersistenceManager persistenceManager)
            {
                PersistenceManager = persistenceManager;
            }
        }

        private class FlattenedJobHeader
        {
            public string JobReference { get; set; }
            public IList<FlattenedDeclaration> Declarations { get; set; }
        }

        /// <summary>
        /// IsCdsDeclaration selects the label on the MRN document. TotalPackages may be null, and
        /// such declarations add nothing to package totals.
        /// </summary>
        private class FlattenedDeclaration
        {
            public bool IsCdsDeclaration { get; set; }
            public IList<FlattenedDeclarationItem> DeclarationItems { get; set; }
            public int? TotalPackages { get; set; }
            public string Mrn { get; set; }
        }

        /// <summary>
        /// Gross mass may be null, which makes the item use the apportioning path.
        /// </summary>
        private class FlattenedDeclarationItem
        {
            public IList<FlattenedPackage> Packages { get; set; }
            public string TaricCommodityCode { get; set; }
            public string GoodsDescription { get; set; }
            public double? NetMass { get; set; }
            public double? GrossMass { get; set; }
            public FlattenedDeclaration Parent { get; set; }
        }

        private class FlattenedPackage
        {
            public PackageKind PackageKind { get; set; }
            public int? NumberOfPackages { get; set; }
            public string Marks { get; set; }
        }
    }
}
