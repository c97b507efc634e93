/*
 * Turns one safety and security declaration report record into report data sources, one per
 * declaration item, ordered by item number. Each instance owns six band objects, and each band is
 * also the only element of a matching public list that the report can bind to. Because the
 * constructor is private, instances come only from CreateFromDeclaration, which populates each one
 * from its item and then copies the shared movement reference number onto it. Population formats
 * parties, packages, documents and simple lists into text. It sets an Omit flag whenever a section
 * ends up with nothing to show.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Reports.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Reporting.Reports.SafetyAndSecurityDeclarationReport
{
    [Serializable]
    public class SafetyAndSecurityDeclarationLoiDataSource
    {
        /// <summary>
        /// Each list holds exactly one element: the matching private band below, added in the
        /// constructor. Writes through the private property are therefore visible through the list.
        /// </summary>
        public IList<BandOneDataSource>   BandOneDataSource   { get; } = new List<BandOneDataSource>();
        public IList<BandTwoDataSource>   BandTwoDataSource   { get; } = new List<BandTwoDataSource>();
        public IList<BandThreeDataSource> BandThreeDataSource { get; } = new List<BandThreeDataSource>();
        public IList<BandFourDataSource>  BandFourDataSource  { get; } = new List<BandFourDataSource>();
        public IList<BandFiveDataSource>  BandFiveDataSource  { get; } = new List<BandFiveDataSource>();
        public IList<BandSixDataSource>   BandSixDataSource   { get; } = new List<BandSixDataSource>();

        /// <summary>
        /// These are the same instances that the public lists hold; population writes through them.
        /// </summary>
        private   BandOneDataSource         BandOne   { get; } = new BandOneDataSource();
        private   BandTwoDataSource         BandTwo   { get; } = new BandTwoDataSource();
        private   BandThreeDataSource       BandThree { get; } = new BandThreeDataSource();
        private   BandFourDataSource        BandFour  { get; } = new BandFourDataSource();
        private   BandFiveDataSource        BandFive  { get; } = new BandFiveDataSource();
        private   BandSixDataSource         BandSix   { get; } = new BandSixDataSource();

        /// <summary>
        /// Adding the bands here means every list already holds its single band before
        /// PopulateFromDeclarationItem fills it in.
        /// </summary>
        private SafetyAndSecurityDeclarationLoiDataSource()
        {
            BandOneDataSource.Add((BandOne));
            BandTwoDataSource.Add(BandTwo);
            BandThreeDataSource.Add(BandThree);
            BandFourDataSource.Add(BandFour);
            BandFiveDataSource.Add(BandFive);
            BandSixDataSource.Add(BandSix);
        }

        #region Declaration Mapping

        public string MovementReferenceNumber { get; set; }
        /// <summary>
        /// The Omit flags start false and are only ever set to true during population, so each
        /// reflects one item.
        /// </summary>
        public bool   OmitConsignee           { get; set; }
        public bool   OmitConsignor           { get; set; }
        public bool   OmitNotifyParty         { get; set; }
        public bool   OmitContainers          { get; set; }
        public bool   OmitSpecialMentions     { get; set; }

        public static IEnumerable<SafetyAndSecurityDeclarationLoiDataSource> CreateFromDeclaration(SafetyAndSecurityDeclarationReportData declarationToCreateFrom)
        {
            // Ordering by ItemNumber fixes the output order whatever order the items arrive in; a
            // declaration with no items yields an empty sequence.
            var relevantDeclarationItems = declarationToCreateFrom.Items.OrderBy((declarationItem) => declarationItem.ItemNumber).ToList();
            IList<SafetyAndSecurityDeclarationLoiDataSource> reportList = new List<SafetyAndSecurityDeclarationLoiDataSource>();
            foreach(var item in relevantDeclarationItems)
            {
                var reportDetails = new SafetyAndSecurityDeclarationLoiDataSource();
                // The Do Not Load indicator is taken from the declaration's Status, not the item,
                // so every item of a declaration gets the same value.
                reportDetails.PopulateFromDeclarationItem(item, declarationToCreateFrom.Status.Contains("Do Not Load"));
                reportDetails.MovementReferenceNumber = declarationToCreateFrom.MovementReferenceNumber;
                reportList.Add(reportDetails);
            }

            return reportList;
        }

        private void PopulateFromDeclarationItem(SafetyAndSecurityDeclarationItemReportData declarationItem, bool showDoNotLoad)
        {
            SetItemNumberOnAllBands(declarationItem);

            BandOne.ShowDoNotLoadIndicator         = showDoNotLoad;
            BandOne.FormatedPackages               = GetPackagesAndMarks(declarationItem);
            BandOne.GoodsDescription               = declarationItem.GoodsDescription;

            BandTwo.CommodityCode                  = declarationItem.CommodityCode;
            BandTwo.TraderReference                = declarationItem.CommercialReferenceNumber;
            BandTwo.UndgCode                       = declarationItem.DangerousGoodsCode;
            BandTwo.PlaceOfLoading                 = declarationItem.PlaceOfLoading;
            BandTwo.PlaceOfUnloading               = declarationItem.PlaceOfUnloading;
            // A missing gross mass becomes an empty string rather than null.
            BandTwo.GrossMass                      = declarationItem.GrossMass.HasValue ? declarationItem.GrossMass.Value.ToString() : string.Empty;
            BandTwo.TransportChargesMethodOfPayment= declarationItem.TransportChargesMethodOfPayment;

            BandThree.FormattedProducedDocuments   = GetFormattedProducedDocuments(declarationItem);

            // GetFormatedSimpleList returns an empty string for a null or empty list; Any() on a
            // string tests for characters, so that case sets OmitSpecialMentions.
            BandFour.FormattedSpecialMentions      = GetFormatedSimpleList(declarationItem.SpecialMentions);
            if(BandFour.FormattedSpecialMentions == null || !BandFour.FormattedSpecialMentions.Any())
            {
                OmitSpecialMentions = true;
            }
            BandFour.FormattedContainerNumbers     = GetFormatedSimpleList(declarationItem.Containers);
            if(BandFour.FormattedContainerNumbers == null || !BandFour.FormattedContainerNumbers.Any())
            {
                OmitContainers = true;
            }

            BandFive.FormattedConsignor            = GetFormatedParty(declarationItem.Consignor);
            BandFive.FormattedConsignorEori        = declarationItem.Consignor?.IdentificationNumber;
            // The consignor section is omitted only when both the formatted address and the
            // identification number are empty.
            if(string.IsNullOrEmpty(BandFive.FormattedConsignor) && string.IsNullOrEmpty(BandFive.FormattedConsignorEori))
            {
                OmitConsignor = true;
            }
            BandFive.FormattedNotifyParty          = GetFormatedParty(declarationItem.NotifyParty);
            BandFive.FormattedNotifyPartyEori      = declarationItem.NotifyParty?.IdentificationNumber;
            if(string.IsNullOrEmpty(BandFive.FormattedNotifyPartyEori) && string.IsNullOrEmpty(BandFive.FormattedNotifyParty))
            {
                OmitNotifyParty = true;
            }

            BandSix.FormattedConsignee             = GetFormatedParty(declarationItem.Consignee);
            BandSix.FormattedConsigneeEori         = declarationItem.Consignee?.IdentificationNumber;
            if(string.IsNullOrEmpty(BandSix.FormattedConsignee) && string.IsNullOrEmpty(BandSix.FormattedConsigneeEori))
            {
                OmitConsignee = true;
            }
        }

        /// <summary>
        /// Returns an empty string when PartyDetailsSet is false; otherwise builds three lines:
        /// name, street, and country, post code and city.
        /// </summary>
        private string GetFormatedParty(SafetyAndSecurityPartyReportData partyToMapFrom)
        {
            if(!PartyDetailsSet(partyToMapFrom))
            {
                return string.Empty;
            }

            var cookedString = new StringBuilder(partyToMapFrom.Name   + Environment.NewLine);
                cookedString.Append(partyToMapFrom.Street              + Environment.NewLine);
                // Trim removes edge spaces left by empty parts; a missing middle part leaves a
                // double space that the Replace below handles. For example, Country "GB", PostCode
                // "" and City "Dover" give "GB  Dover" here.
                cookedString.Append($"{partyToMapFrom.Country} {partyToMapFrom.PostCode} {partyToMapFrom.City}".Trim());

            // A single pass turns each pair of spaces into one, so "GB  Dover" becomes "GB Dover".
            return cookedString.ToString().Replace("  ", " ");
        }

        /// <summary>
        /// True when the party is non-null and at least one of its six text fields is non-empty. A
        /// party with only an identification number therefore still gets a formatted block.
        /// </summary>
        private bool PartyDetailsSet(SafetyAndSecurityPartyReportData partyToMapFrom)
        {

            return partyToMapFrom     != null  &&
                (  !string.IsNullOrEmpty(partyToMapFrom.Name)              ||
                   !string.IsNullOrEmpty(partyToMapFrom.IdentificationNumber)||
                   !string.IsNullOrEmpty(partyToMapFrom.City)                ||
                   !string.IsNullOrEmpty(partyToMapFrom.Country)             ||
                   !string.IsNullOrEmpty(partyToMapFrom.PostCode)            ||
                   !string.IsNullOrEmpty(partyToMapFrom.Street));
        }

        /// <summary>
        /// Returns the items joined with ", ", so ["A", "B"] becomes "A, B"; null or empty gives an
        /// empty string.
        /// </summary>
        private string GetFormatedSimpleList(List<string> listOfStrings)
        {
            if(listOfStrings == null || !listOfStrings.Any())
            {
                return string.Empty;
            }

            return string.Join(", ", listOfStrings.Select((x) => x).ToList());
        }

        private void SetItemNumberOnAllBands(SafetyAndSecurityDeclarationItemReportData declarationItem)
        {
            // An item number of 0 is shown as 1; any other value passes through unchanged.
            int itemNumber = declarationItem.ItemNumber == 0 ? 1 : declarationItem.ItemNumber;

            BandOne.ItemNumber   = itemNumber;
            BandThree.ItemNumber = itemNumber;
            BandFour.ItemNumber  = itemNumber;
            BandFive.ItemNumber  = itemNumber;
            BandSix.ItemNumber   = itemNumber;
        }

        /// <summary>
        /// Renders one produced document per line, using CreateProducedDocument for each line.
        /// </summary>
        private string GetFormattedProducedDocuments(SafetyAndSecurityDeclarationItemReportData declarationItem)
        {
            var producedDocumentsList = declarationItem.ProducedDocuments;
            if(producedDocumentsList == null || !producedDocumentsList.Any())
            {
                return string.Empty;
            }

            StringBuilder finalString = new StringBuilder();
            int count = 0;
            foreach(var doc in producedDocumentsList)
            {
                // The counter puts a newline between entries but not before the first one, so two
                // documents give "T1|R1", a newline, then "T2|R2".
                if(count > 0)
                {
                    finalString.Append(Environment.NewLine);
                }
                finalString.Append(CreateProducedDocument(doc));
                count++;
            }
            return finalString.ToString();
        }

        private string CreateProducedDocument(SafetyAndSecurityDocumentReportData document)
        {
            var producedDocument = new StringBuilder();
            // Each document is written as Type|Reference, with both fields passed through
            // ReplaceBlankWithHyphen.
            producedDocument.AppendFormat("{0}|{1}", document.Type.ReplaceBlankWithHyphen(),
                                                     document.Reference.ReplaceBlankWithHyphen());
            return producedDocument.ToString();
        }

        /// <summary>
        /// Uses the same one-entry-per-line layout as the produced documents, with each line from
        /// CreatePackagesString.
        /// </summary>
        private string GetPackagesAndMarks(SafetyAndSecurityDeclarationItemReportData declarationItem)
        {
            if(declarationItem.Packages == null || !declarationItem.Packages.Any())
            {
                return string.Empty;
            }

            var packages = declarationItem.Packages;
            var finalString = new StringBuilder();
            int count = 0;
            foreach(var package in packages)
            {
                if(count > 0)
                {
                    finalString.Append(Environment.NewLine);
                }
                finalString.Append(CreatePackagesString(package));
                count++;
            }
            return finalString.ToString();
        }

        private string CreatePackagesString(SafetyAndSecurityPackageReportData package)
        {
            var packageDetails = new StringBuilder();
            // Writes four pipe-separated fields: package count, type, marks and piece count. A
            // missing count is replaced by an empty string passed through ReplaceBlankWithHyphen,
            // so the field positions stay fixed. For example, 10 packages of type "CT" with marks
            // "ABC" start "10|CT|ABC|".
            packageDetails.AppendFormat("{0}|{1}|{2}|{3}",
                                        package.NumberOfPackages.HasValue ? package.NumberOfPackages.Value.ToString().ReplaceBlankWithHyphen() : string.Empty.ReplaceBlankWithHyphen(),
                                        package.Type.ReplaceBlankWithHyphen(),
                                        package.Marks.ReplaceBlankWithHyphen(),
                                        package.NumberOfPieces.HasValue ? package.NumberOfPieces.Value.ToString().ReplaceBlankWithHyphen() : string.Empty.ReplaceBlankWithHyphen());

            return packageDetails.ToString();
        }
        #endregion
    }
}
