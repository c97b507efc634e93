/*
 * Builds one unloading permission report item record from a declaration item and header values
 * passed in by the caller. GetReportItemData counts the items on the item's declaration header. If
 * there are several and the report is not an LOI report, it returns an almost blank record.
 * Otherwise it copies codes, countries and masses and calls the private helpers for the multi-line
 * text fields. Each helper either returns a formatted string or writes directly onto the record it
 * receives, and Box44 depends on Documents and SpecialMentions being set first.
 */
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Globalization;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Reports;


namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Mapping
{
    /// <summary>
    /// Map the unloadingpermissionreportdata, to unloadingpermissionreportitemdata
    /// </summary>
    internal class MapUnloadingPermissionItemObject
    {
        #region public methods
        /// <summary>
        /// Map the unloadingpermissionreportdata, to unloadingpermissionreportitemdata
        /// </summary>
        /// <param name="declarationItem"></param>
        /// <param name="movementReferenceNumber"></param>
        /// <param name="pageIndicator"></param>
        /// <param name="officeOfDeparture"></param>
        /// <param name="acceptanceDate"></param>
        /// <param name="isLoiReport"></param>
        /// <returns></returns>
        [Trace]
        public UnloadingPermissionReportItemData GetReportItemData(NctsDeclarationItem declarationItem, string movementReferenceNumber,
                                                                   string pageIndicator, string officeOfDeparture, string acceptanceDate, bool isLoiReport)
        {
            // Counts every item on the parent header, not just this one; the identity Select
            // changes nothing. The count chooses between the single-item and multi-item layouts
            // below.
            var numberOfItems = declarationItem.NctsDeclarationHeader.NctsDeclarationItems.Select(item => item).Count();
            var unloadingPermissionReportItemData = new UnloadingPermissionReportItemData
                                                        {
                                                            MovementReferenceNumber = movementReferenceNumber,
                                                            PageIndicator = pageIndicator,
                                                            OfficeOfDeparture = officeOfDeparture,
                                                            AcceptanceDate = acceptanceDate
                                                        };

            // If there are multiple items add unloading permission item 0 
            if (numberOfItems > 1 && !isLoiReport)
            {
                // In this branch numberOfItems is above one and isLoiReport is false, so the
                // guards in GetDocuments and GetSpecialMentions fail and both fields end up as
                // empty strings.
                SetItemContentToEmpty(unloadingPermissionReportItemData, declarationItem, numberOfItems, isLoiReport);
                return unloadingPermissionReportItemData;
            }
            unloadingPermissionReportItemData.Regime = declarationItem.NctsDeclarationType.Code;
            unloadingPermissionReportItemData.CommodityCode = declarationItem.CommodityCode;
            // The "000" format pads to at least three digits: item 7 becomes "007", while item
            // 1234 stays "1234".
            unloadingPermissionReportItemData.ItemNumber = declarationItem.ItemNumber.ToString("000", CultureInfo.InvariantCulture);
            // Box 31 text is built only for item number 1; for other items
            // Box31MarksNumbersAndContainers is left unset.
            if (declarationItem.ItemNumber == 1)
                PopulateBox31Details(unloadingPermissionReportItemData, declarationItem);
            GetPackagesAndMarks(unloadingPermissionReportItemData, declarationItem);
            // For a single-item declaration the raw goods description goes under the marks. Unlike
            // DescriptionOfGoods, its CRLF pairs are not flattened to spaces.
            if (numberOfItems == 1)
                unloadingPermissionReportItemData.PackagesAndMarks = string.Concat(unloadingPermissionReportItemData.PackagesAndMarks, Environment.NewLine, declarationItem.GoodsDescription);
            unloadingPermissionReportItemData.DescriptionOfGoods = GetGoodsDescription(declarationItem);

            GetParties(unloadingPermissionReportItemData, declarationItem);

            unloadingPermissionReportItemData.CountryOfExport = declarationItem.DispatchCountry.IsoCode;
            unloadingPermissionReportItemData.CountryOfDestination = declarationItem.DestinationCountry.IsoCode;
            // A missing gross mass prints "---", but a missing net mass prints nothing. A value of
            // 1234.5 prints as "1234.50" with a dot in every culture.
            unloadingPermissionReportItemData.GrossMass = !declarationItem.GrossMass.HasValue
                                                              ? "---"
                                                              : declarationItem.GrossMass.Value.ToString("F2", CultureInfo.InvariantCulture);
            unloadingPermissionReportItemData.NetMass = !declarationItem.NetMass.HasValue ? string.Empty :
                                                                                 declarationItem.NetMass.Value.ToString("F2", CultureInfo.InvariantCulture);

            unloadingPermissionReportItemData.Containers = GetContainersFromItem(declarationItem);

            unloadingPermissionReportItemData.PreviousDocuments = GetPreviousDocuments(declarationItem);

            unloadingPermissionReportItemData.Documents = GetDocuments(declarationItem, numberOfItems, isLoiReport);

            unloadingPermissionReportItemData.SpecialMentions = GetSpecialMentions(declarationItem, numberOfItems, isLoiReport);

            // Documents and mentions are joined by a newline even when both are empty, so Box44 is
            // never an empty string here.
            unloadingPermissionReportItemData.Box44 = string.Concat(unloadingPermissionReportItemData.Documents, Environment.NewLine, unloadingPermissionReportItemData.SpecialMentions);
            SetSensitiveGoods(unloadingPermissionReportItemData, declarationItem);

            return unloadingPermissionReportItemData;
        }
        #endregion

        #region private methods

        /// <summary>
        /// If there are multiple items then change the data format for item[0]
        /// </summary>
        /// <param name="reportItemData"></param>
        /// <param name="declarationItem"></param>
        /// <param name="numberOfItems"></param>
        /// <param name="isLoiReport"></param>
        [Trace]
        private void SetItemContentToEmpty(UnloadingPermissionReportItemData reportItemData, NctsDeclarationItem declarationItem, int numberOfItems, bool isLoiReport)
        {
            // Only these three fields are written; every other field keeps the default given by
            // the initializer in GetReportItemData.
            reportItemData.ItemNumber = string.Empty;
            reportItemData.Documents = GetDocuments(declarationItem, numberOfItems, isLoiReport);
            reportItemData.SpecialMentions = GetSpecialMentions(declarationItem, numberOfItems, isLoiReport);
        }

        /// <summary>
        /// Gets the Documents of an Item
        /// </summary>
        /// <param name="declarationItem"></param>
        /// <param name="numberOfItems"></param>
        /// <param name="isLoiReport"></param>
        /// <returns>The documents of the item</returns>
        [Trace]
        private string GetDocuments(NctsDeclarationItem declarationItem, int numberOfItems, bool isLoiReport)
        {
            // Each document produces one line: "[code]", then " reference" if present, then the
            // other information. With code X, reference R and information N the line reads "[X]
            // R-N"; without a reference it reads "[X] N".
            var builder = new StringBuilder();

            // The lines are built only when the declaration has exactly one item or the report is
            // an LOI report; otherwise the result is empty.
            if (numberOfItems == 1 || isLoiReport)
            {
                foreach (NctsDocument nctsDocument in declarationItem.NctsDocuments)
                {
                    builder.AppendFormat("[{0}]", nctsDocument.NctsProducedDocumentCode.Code);

                    if (!string.IsNullOrEmpty(nctsDocument.Reference))
                        builder.AppendFormat(" {0}", nctsDocument.Reference);

                    if (!string.IsNullOrEmpty(nctsDocument.OtherInformation))
                    {
                        builder.Append(string.IsNullOrEmpty(nctsDocument.Reference)
                                           ? string.Format(" {0}", nctsDocument.OtherInformation)
                                           : string.Format("-{0}", nctsDocument.OtherInformation));
                    }
                    builder.Append(Environment.NewLine);
                }
            }
            // Trim drops the trailing newline left by the last document, and also any leading or
            // trailing spaces.
            return builder.ToString().Trim();
        }

        /// <summary>
        /// Gets the Special mentions of an Item
        /// </summary>
        /// <param name="declarationItem"></param>
        /// <param name="numberOfItems"></param>
        /// <param name="isLoiReport"></param>
        /// <returns>The Special mentions of an item</returns>
        [Trace]
        private string GetSpecialMentions(NctsDeclarationItem declarationItem, int numberOfItems, bool isLoiReport)
        {
            // Each special mention produces one line, "[code]" followed by " information" when
            // there is additional information. The same single-item or LOI guard as in
            // GetDocuments applies.
            var builder = new StringBuilder();

            if (numberOfItems == 1 || isLoiReport)
            {
                foreach (SpecialMention specialMention in declarationItem.SpecialMentions)
                {
                    builder.AppendFormat("[{0}]", specialMention.SpecialMentionCode);
                    if (!string.IsNullOrEmpty(specialMention.AdditionalInformation))
                        builder.AppendFormat(" {0}", specialMention.AdditionalInformation);
                    builder.Append(Environment.NewLine);
                }
            }
            // Trim removes the newline after the last mention; with no mentions, or when the guard
            // fails, the result is empty.
            return builder.ToString().Trim();
        }

        /// <summary>
        /// Populates Box 31 details
        /// </summary>
        /// <param name="reportItemData"></param>
        /// <param name="declarationItem"></param>
        [Trace]
        private void PopulateBox31Details(UnloadingPermissionReportItemData reportItemData, NctsDeclarationItem declarationItem)
        {
            // The flattened goods description starts the box. If it is non-empty, two line breaks
            // leave a blank line before the package list.
            StringBuilder box31Details = new StringBuilder(GetGoodsDescription(declarationItem));
            if (box31Details.Length > 0)
            {
                box31Details.AppendLine();
                box31Details.AppendLine();
            }
            // Each package becomes "count [kind] marks; ", all on one line. Example: packages (3,
            // K, M1) and (5, L, M2) give "3 [K] M1; 5 [L] M2; ".
            foreach (NctsPackage package in declarationItem.NctsPackages)
            {
                box31Details.Append(package.NumberOfPackages);
                box31Details.AppendFormat(" [{0}] ", package.PackageKind.Code);
                box31Details.Append(package.Marks);
                box31Details.Append("; ");
            }
            if (declarationItem.NctsPackages.Count > 0)
            {
                // Removes the final "; " (two characters) and ends the package line. This runs
                // only when at least one package was appended, so the removal cannot start at a
                // negative index.
                box31Details.Remove(box31Details.Length - 2, 2);
                box31Details.AppendLine();
            }

            if (declarationItem.NctsDeclarationItemContainers.Count > 0)
            {
                // Adds one more line break when there is text above, leaving a blank line before
                // the container list.
                if (box31Details.Length > 0) box31Details.Append(Environment.NewLine);
                // Containers are listed on a single line, e.g. "Cntrs: [C1] [C2]".
                box31Details.Append("Cntrs:");

                foreach (NctsDeclarationItemContainer container in declarationItem.NctsDeclarationItemContainers)
                    box31Details.AppendFormat(" [{0}]", container.ContainerNumber);
            }
            reportItemData.Box31MarksNumbersAndContainers = box31Details.ToString();
        }

        /// <summary>
        /// retrieve the declaration goods description
        /// </summary>
        /// <param name="declarationItem">declaration item</param>
        /// <returns>The goods description</returns>
        [Trace]
        private string GetGoodsDescription(NctsDeclarationItem declarationItem)
        {

            // Only CRLF pairs are replaced with spaces; a lone LF or CR stays as it is.
            // GoodsDescription must be non-null, because Replace is called on it directly.
            string goodsDescription = declarationItem.GoodsDescription.Replace("\r\n", " ");
            return goodsDescription;
        }

        /// <summary>
        /// Gets packages and marks
        /// </summary>
        /// <param name="reportItemData"></param>
        /// <param name="declarationItem"></param>
        [Trace]
        private void GetPackagesAndMarks(UnloadingPermissionReportItemData reportItemData, NctsDeclarationItem declarationItem)
        {
            // The marks text and the kind text are built in step, one line per package. Line n of
            // NumberKind therefore matches line n of PackagesAndMarks.
            StringBuilder marksBuilder = new StringBuilder();
            StringBuilder kindBuilder = new StringBuilder();

            for (int index = 0; index < declarationItem.NctsPackages.Count; index++)
            {
                marksBuilder.Append(declarationItem.NctsPackages[index].Marks);
                // Each kind line is "count code", e.g. "3 K", formatted with the invariant
                // culture.
                kindBuilder.Append(string.Format(CultureInfo.InvariantCulture, "{0} {1}", declarationItem.NctsPackages[index].NumberOfPackages, declarationItem.NctsPackages[index].PackageKind.Code));

                // adds new line for each package
                if (index != declarationItem.NctsPackages.Count - 1)
                {
                    marksBuilder.Append(Environment.NewLine);
                    kindBuilder.Append(Environment.NewLine);
                }
            }
            reportItemData.PackagesAndMarks = marksBuilder.ToString();
            reportItemData.NumberKind = kindBuilder.ToString();
        }

        /// <summary>
        /// Gets the Parties
        /// </summary>
        /// <param name="reportItemData"></param>
        /// <param name="declarationItem"></param>
        [Trace]
        private void GetParties(UnloadingPermissionReportItemData reportItemData, NctsDeclarationItem declarationItem)
        {
            // One address builder instance formats both the consignor and the consignee, each with
            // its TIN.
            NctsReportPartyAddress address = new NctsReportPartyAddress();

            reportItemData.ItemConsignor = address.BuildWithTin(declarationItem.ConsignorParty);
            reportItemData.ItemConsignee = address.BuildWithTin(declarationItem.ConsigneeParty);
        }

        /// <summary>
        /// Gets the container(s) of an item
        /// </summary>
        /// <param name="declarationItem"></param>
        /// <returns>The container(s) of the item</returns>
        [Trace]
        private string GetContainersFromItem(NctsDeclarationItem declarationItem)
        {
            var builder = new StringBuilder();

            // Each container becomes "[number]" on its own line; Trim removes the final newline.
            // With no containers the result is empty.
            foreach (NctsDeclarationItemContainer container in declarationItem.NctsDeclarationItemContainers)
            {
                builder.Append(string.Format(CultureInfo.InvariantCulture, "[{0}]", container.ContainerNumber));
                builder.Append(Environment.NewLine);
            }

            return builder.ToString().Trim();
        }

        /// <summary>
        /// retrieve the declaration previous documents
        /// </summary>
        /// <param name="declarationItem">declaration item</param>
        /// <returns>The previous documents</returns>
        [Trace]
        private string GetPreviousDocuments(NctsDeclarationItem declarationItem)
        {
            var builder = new StringBuilder();
            // Each previous document is written as "[type] reference-information". The hyphen is
            // always present, so an empty information value still leaves a trailing "-" that Trim
            // does not remove.
            foreach (NctsPreviousDocument previousDocument in declarationItem.NctsPreviousDocuments)
            {
                builder.Append(string.Format(CultureInfo.InvariantCulture,
                                                                      "[{0}] {1}-{2}",
                                                                      previousDocument.NctsPreviousDocumentType.Code,
                                                                      previousDocument.Reference,
                                                                      previousDocument.OtherInformation));
                builder.Append(Environment.NewLine);
            }

            return builder.ToString().Trim();
        }

        /// <summary>
        /// Gets Sensitive Goods
        /// </summary>
        /// <param name="reportItemData"></param>
        /// <param name="declarationItem"></param>
        [Trace]
        private static void SetSensitiveGoods(UnloadingPermissionReportItemData reportItemData, NctsDeclarationItem declarationItem)
        {
            var builderCode = new StringBuilder();
            var builderQuantity = new StringBuilder();

            // Two parallel columns are built, one line per sensitive goods entry. The code column
            // holds "1" when Code is non-null and an empty line otherwise.
            foreach (SensitiveGoods sensitiveGoods in declarationItem.SensitiveGoodses)
            {
                builderCode.Append(sensitiveGoods.Code != null ? "1" : "");
                builderCode.Append(Environment.NewLine);
                builderQuantity.Append(sensitiveGoods.Quantity);
                builderQuantity.Append(Environment.NewLine);
            }
            // Trim removes whitespace at both ends of each column, including the final newline and
            // any blank lines at the edges.
            reportItemData.SensitivityCode = builderCode.ToString().Trim();
            reportItemData.SensitivityQuantity = builderQuantity.ToString().Trim();
        }

        #endregion
    }
}
