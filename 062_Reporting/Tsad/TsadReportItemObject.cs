/*
 * Flattens one NCTS declaration item into display strings for the Tsad report. PopulateItemObject
 * is the entry point: it copies simple codes and values with fixed formatting, and calls helpers
 * that each build one multi-line field from a child collection. Missing lookups and empty values
 * mostly become the placeholder "---". Collections are rendered one entry per line and trimmed, so
 * no trailing line break remains. Each helper writes its own properties, so their call order does
 * not change the result.
 */
using System;
using System.Globalization;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Reporting.Common;
using CYRETIX.Sequoia.Reporting.Reports.ReportDataConverters;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Reporting.Reports.Tsad
{
    [Serializable]
    public class TsadReportItemObject
    {
        /// <summary>
        /// Every field holds a preformatted string, so the layout prints it without further
        /// conversion. Numbers are formatted with the invariant culture before they are stored
        /// here.
        /// </summary>
        public string DeclarationType { get; set; }
        public string CommercialReferenceNumber { get; set; }
        public string CountryOfDispatch { get; set; }
        public string CountryOfDestination { get; set; }
        public string TextualDescription { get; set; }
        public string ItemNumber { get; set; }
        public string CommodityCode { get; set; }
        public string GrossMass { get; set; }
        public string NetMass { get; set; }
        public string UnDangerousGoods { get; set; }
        public string SealsNumber { get; set; }
        public string TransportChargesMethodOfPayment { get; set; }
        public string TraderConsignor { get; set; }
        public string TraderConsignorSecurity { get; set; }
        public string TraderConsignee { get; set; }
        public string TraderConsigneeSecurity { get; set; }
        public string ContainerNumbers { get; set; }
        public string SensitiveGoodsCode { get; set; }
        public string SensitiveGoodsQuantity { get; set; }
        public string PackagesAndMarks { get; set; }
        public string PreviousAdministrativeReferences { get; set; }
        public string ProducedDocumentsCertificates { get; set; }
        public string SpecialMentions { get; set; }
        public string PlaceOfUnloading { get; set; }
        public string IdentityAtDeparture { get; set; }
        public string IdentityCrossingBorder { get; set; }

        #region InternalMethods

        /// <summary>
        /// The declaration item itself and its collections are dereferenced directly, so they must
        /// be non-null. Only the lookup references are tested with IsBusinessObjectNull.
        /// </summary>
        internal static TsadReportItemObject PopulateItemObject(NctsDeclarationItem declarationItem)
        {
            var tsadReportItemObject = new TsadReportItemObject();

            MapParties(tsadReportItemObject, declarationItem);

            tsadReportItemObject.DeclarationType = declarationItem.NctsDeclarationType.IsBusinessObjectNull() ? "---" : declarationItem.NctsDeclarationType.Code;
            tsadReportItemObject.CommercialReferenceNumber = declarationItem.CommercialReferenceNumber ?? "---";
            tsadReportItemObject.CountryOfDispatch = declarationItem.DispatchCountry.IsBusinessObjectNull() ? "---" : declarationItem.DispatchCountry.IsoCode;
            tsadReportItemObject.CountryOfDestination = declarationItem.DestinationCountry.IsBusinessObjectNull() ? "---" : declarationItem.DestinationCountry.IsoCode;
            tsadReportItemObject.TextualDescription = declarationItem.GoodsDescription;
            // Item numbers are zero-padded to three digits, so 7 becomes "007".
            tsadReportItemObject.ItemNumber = declarationItem.ItemNumber.ToString("000", CultureInfo.InvariantCulture);
            tsadReportItemObject.CommodityCode = string.IsNullOrEmpty(declarationItem.CommodityCode) ? "---" : declarationItem.CommodityCode;
            // Masses keep three decimals with a dot separator, so 12.5 becomes "12.500". A missing
            // gross mass shows "---".
            tsadReportItemObject.GrossMass = declarationItem.GrossMass.HasValue ? declarationItem.GrossMass.Value.ToString("F3", CultureInfo.InvariantCulture) : "---";
            // Unlike the other fields, a missing net mass becomes an empty string rather than the
            // placeholder.
            tsadReportItemObject.NetMass = declarationItem.NetMass.HasValue ? declarationItem.NetMass.Value.ToString("F3", CultureInfo.InvariantCulture) : string.Empty;
            tsadReportItemObject.UnDangerousGoods = string.IsNullOrEmpty(declarationItem.UnDangerousGoodsCode) ? "---" : declarationItem.UnDangerousGoodsCode;
            tsadReportItemObject.TransportChargesMethodOfPayment = declarationItem.MethodOfPayment.IsBusinessObjectNull() ? "---" : declarationItem.MethodOfPayment.Code;
            // These three fields, like SealsNumber below, are always the placeholder whatever the
            // item contains.
            tsadReportItemObject.PlaceOfUnloading = "---";
            tsadReportItemObject.IdentityCrossingBorder = "---";
            tsadReportItemObject.IdentityAtDeparture = "---";
            tsadReportItemObject.ContainerNumbers = GetContainersFromItem(declarationItem);
            
            SetSensitiveGoodsCodeFromItem(tsadReportItemObject, declarationItem);
            MapPackagesAndMarks(tsadReportItemObject, declarationItem);

            tsadReportItemObject.PreviousAdministrativeReferences = GetPreviousAdministriveReferences(declarationItem);
            tsadReportItemObject.ProducedDocumentsCertificates = GetProducedDocumentsCertificates(declarationItem);
            MapSpecialMentions(tsadReportItemObject, declarationItem);
            tsadReportItemObject.SealsNumber = "---";

            return tsadReportItemObject;
        }

        /// <summary>
        /// Writes one line per special mention. The assignment sits inside the loop, so an item
        /// with no mentions leaves the property null; otherwise the final value holds all lines,
        /// trimmed.
        /// </summary>
        private static void MapSpecialMentions(TsadReportItemObject tSadReportItemObject, NctsDeclarationItem declarationItem)
        {
            var specialMentions = new System.Text.StringBuilder();
            foreach (var specialMention in declarationItem.SpecialMentions)
            {
                // For CAL mentions only the text after the first "P" in AdditionalInformation is
                // kept, so "AP123" gives "[CAL] 123". If there is no "P", IndexOf returns -1 and
                // Substring(0) keeps the whole text.
                if (specialMention.SpecialMentionCode == "CAL")
                {
                    var indexOfP = specialMention.AdditionalInformation.IndexOf("P", StringComparison.Ordinal);
                    specialMentions.Append(String.Format(CultureInfo.InvariantCulture, "[{0}] {1}",
                        specialMention.SpecialMentionCode,
                        specialMention.AdditionalInformation.Substring(indexOfP + 1)));
                }
                else
                {
                    // Other mentions print 1 or 0 for the export flag, with null counting as 0.
                    // Then come the country ISO code (blank when Country is null), the mention
                    // code and the additional information, for example "1 DE X1 text".
                    specialMentions.Append(String.Format(CultureInfo.InvariantCulture, 
                        "{0} {1} {2} {3}", 
                        specialMention.IsExportFromEc == true ? "1" : "0", 
                        specialMention.Country?.IsoCode, 
                        specialMention.SpecialMentionCode, 
                        specialMention.AdditionalInformation));
                }

                specialMentions.Append(Environment.NewLine);

                tSadReportItemObject.SpecialMentions = specialMentions.ToString().Trim();
            }
        }

        /// <summary>
        /// Each produced document becomes a line "[code] reference", with "-other" appended only
        /// when OtherInformation is non-empty. An item with no documents yields an empty string.
        /// </summary>
        private static string GetProducedDocumentsCertificates(NctsDeclarationItem declarationItem)
        {
            var producedDoc = new System.Text.StringBuilder();
            foreach (var producedDocument in declarationItem.NctsDocuments)
            {
                producedDoc.Append($"[{producedDocument.NctsProducedDocumentCode.Code}] {producedDocument.Reference}" +
                                            $"{(!string.IsNullOrEmpty(producedDocument.OtherInformation) ? $"-{producedDocument.OtherInformation}" : String.Empty)}");
                producedDoc.Append(Environment.NewLine);
            }

            return producedDoc.ToString().Trim();
        }

        /// <summary>
        /// Unlike produced documents, the hyphen is always written, so an empty OtherInformation
        /// leaves a trailing "-", as in "[T1] ABC-".
        /// </summary>
        private static string GetPreviousAdministriveReferences(NctsDeclarationItem declarationItem)
        {
            var previousAdminReferences = new System.Text.StringBuilder();
            foreach (var nctsPrevDocument in declarationItem.NctsPreviousDocuments)
            {
                previousAdminReferences.Append(String.Format(CultureInfo.InvariantCulture,
                    "[{0}] {1}-{2}",
                    nctsPrevDocument.NctsPreviousDocumentType.Code,
                    nctsPrevDocument.Reference, nctsPrevDocument.OtherInformation));
                previousAdminReferences.Append(Environment.NewLine);
            }

            return previousAdminReferences.ToString().Trim();
        }

        private static void MapPackagesAndMarks(TsadReportItemObject tSadReportItemObject, NctsDeclarationItem declarationItem)
        {
            var sb = new System.Text.StringBuilder();
            // A line break is added only between entries, so nothing trails the last package. Trim
            // also removes whitespace left at either end, for instance by an empty Marks value on
            // the last package.
            for (int index = 0; index < declarationItem.NctsPackages.Count; index++)
            {
                sb.Append(String.Format(CultureInfo.InvariantCulture,
                    "{0} {1} {2}",
                    GetPackageKindCode(declarationItem.NctsPackages[index]),
                    declarationItem.NctsPackages[index].NumberOfPackages,
                    declarationItem.NctsPackages[index].Marks));

                if (index != declarationItem.NctsPackages.Count - 1)
                {
                    sb.Append(Environment.NewLine);
                }
            }

            tSadReportItemObject.PackagesAndMarks = sb.ToString().Trim();
        }

        /// <summary>
        /// When the package kind's ID equals this fixed identifier, the package's own
        /// PackageTypeCode is printed instead of the kind's code.
        /// </summary>
        private static string GetPackageKindCode(NctsPackage package)
        {
            var packageTypeIsNull = new Guid("1A87174B-99BE-4B03-B5AB-9E1EC435FD78");
            return package.PackageKind.PackageKindID == packageTypeIsNull
                ? package.PackageTypeCode
                : package.PackageKind.Code;
        }

        private static void SetSensitiveGoodsCodeFromItem(TsadReportItemObject tsadReportItemObject, NctsDeclarationItem declarationItem)
        {
            var codes = new System.Text.StringBuilder();
            var quantity = new System.Text.StringBuilder();
            // With no sensitive goods, both fields show "---". Otherwise codes and quantities are
            // written in the same order, so line n of each field refers to the same entry.
            if (declarationItem.SensitiveGoodses.Count == 0)
            {
                tsadReportItemObject.SensitiveGoodsCode = "---";
                tsadReportItemObject.SensitiveGoodsQuantity = "---";
                return;
            }

            foreach (var sensitiveGoodse in declarationItem.SensitiveGoodses)
            {
                codes.Append(sensitiveGoodse.Code);
                codes.Append(Environment.NewLine);

                quantity.Append(sensitiveGoodse.Quantity);
                quantity.Append(Environment.NewLine);
            }

            tsadReportItemObject.SensitiveGoodsCode = codes.ToString().Trim();
            tsadReportItemObject.SensitiveGoodsQuantity = quantity.ToString().Trim();
        }

        /// <summary>
        /// Container numbers are bracketed one per line, for example "[ABC1]" then "[XYZ2]". An
        /// item with no containers yields an empty string, not the placeholder.
        /// </summary>
        private static string GetContainersFromItem(NctsDeclarationItem declarationItem)
        {
            var containers = new System.Text.StringBuilder();
            foreach (var container in declarationItem.NctsDeclarationItemContainers)
            {
                containers.Append(String.Format(CultureInfo.InvariantCulture, "[{0}]", container.ContainerNumber));
                containers.Append(Environment.NewLine);
            }

            return containers.ToString().Trim();
        }

        /// <summary>
        /// The ordinary consignor and consignee and the security consignor and consignee all go
        /// through NctsReportPartyAddress.BuildWithTin, so all four share one format.
        /// </summary>
        private static void MapParties(TsadReportItemObject tsadReportItemObject, NctsDeclarationItem declarationItem)
        {
            tsadReportItemObject.TraderConsignor = NctsReportPartyAddress.BuildWithTin(declarationItem.ConsignorParty);
            tsadReportItemObject.TraderConsignee = NctsReportPartyAddress.BuildWithTin(declarationItem.ConsigneeParty);
            tsadReportItemObject.TraderConsignorSecurity = NctsReportPartyAddress.BuildWithTin(declarationItem.SecurityConsignorParty);
            tsadReportItemObject.TraderConsigneeSecurity = NctsReportPartyAddress.BuildWithTin(declarationItem.SecurityConsigneeParty);
        }
        #endregion
    }
}
