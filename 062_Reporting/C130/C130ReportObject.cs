/*
 * Flattens a Declaration into the string fields a C130 report binds to, using only the first
 * non-deleted item by item number. Party addresses come from ExportReportPartyAddress and the
 * entry number from the last accepted response. The containers, packages and DUCR are each
 * rendered into one prefixed, comma-joined line by private helpers.
 */
using System;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Reporting.Reports.ReportDataConverters;
namespace CYRETIX.Sequoia.Reporting.Reports.C130
{
    [Serializable]
    public class C130ReportObject
    {
         public string Consignee {get;set;}
        public string Declarant {get;set;}
        public string ConsigneeEori {get;set;}
        public string DeclarantEori {get;set;}
        public string EntryNumber {get;set;}
        public string TraderReference {get;set;}
        public int? TotalPackages {get;set;}
        public string TransportDetails {get;set;}
        public string PlaceOfUnloading {get;set;}
        public string LocationOfGoods {get;set;}
        public string GoodsDescription {get;set;}
        public string Containers {get;set;}
        public string PackagesAndMarks { get; set; }
        public string Ducr { get; set; }
        public string CommodityCode1 {get;set;}
        public string CommodityCode2 {get;set;}
        public string Cpc1 {get;set;}
        public string Cpc2 {get;set;}

        /// <summary>
        /// Returns null when the declaration or its first usable item is missing. Otherwise it
        /// returns a filled object.
        /// </summary>
        public static C130ReportObject PopulateReportObject(Declaration declaration)
        {
            if (declaration.IsBusinessObjectNull())
            {
                return null;
            }

            // Items whose commodity code is DEL are skipped, and the lowest item number wins.
            var firstItem =
                declaration.SadHeader.DeclarationItems.Where(item => item.TaricCommodityCode != "DEL")
                    .OrderBy(item => item.ItemNumber)
                    .FirstOrDefault();
            if (firstItem.IsBusinessObjectNull())
            {
                return null;
            }

            // The commodity code is split into 8 and 2 characters and the procedure code into 4
            // and 3, so they must be at least 10 and 7 characters long or Substring throws. A null
            // commodity code leaves both parts null, and PlaceOfUnloading is always empty.
            var result = new C130ReportObject
            {
                Consignee = ExportReportPartyAddress.BuildWithoutTin(declaration.SadHeader.ConsigneeParty),
                Declarant = ExportReportPartyAddress.BuildWithoutTin(declaration.SadHeader.DeclarantParty),
                ConsigneeEori = declaration.SadHeader.ConsigneeParty.TraderIdentityNumber,
                DeclarantEori = declaration.SadHeader.DeclarantParty.TraderIdentityNumber,
                GoodsDescription = String.IsNullOrEmpty(firstItem.GoodsDescription) ? string.Empty :  firstItem.GoodsDescription.Trim(),
                LocationOfGoods = declaration.SadHeader.GoodsLocation.Code + declaration.SadHeader.GoodsLocationShed.ShedLocation,
                PlaceOfUnloading = string.Empty,
                TotalPackages = declaration.SadHeader.TotalPackages,
                TraderReference = declaration.SadHeader.TraderReference,
                TransportDetails = string.Format("{0}  -  {1}", declaration.SadHeader.TransportIdentification, declaration.SadHeader.TransportCountry.IsoCode),
                CommodityCode1 = firstItem.TaricCommodityCode?.Substring(0, 8),
                CommodityCode2 = firstItem.TaricCommodityCode?.Substring(8, 2),
                Cpc1 = firstItem.CustomsProcedureCode.Substring(0, 4),
                Cpc2 = firstItem.CustomsProcedureCode.Substring(4, 3),
                Containers = GetContainerDetails(firstItem),
                PackagesAndMarks = GetPackagesAndMarks(firstItem),
                Ducr = GetDeclarationUcr(declaration.SadHeader)
            };

            // The entry number is set after the initializer, from the last accepted response's
            // formatted reference with date.
            var acceptedResponse = declaration.SadHeader.GetLastAcceptedResponse();
            result.EntryNumber = acceptedResponse.GetFormattedEntryReferenceWithDate();

            return result;
        }

        /// <summary>
        /// For example, UCR X with part 2 gives DUCR=X / 2, and with no part number it gives
        /// DUCR=X.
        /// </summary>
        private static string GetDeclarationUcr(SadHeader header)
        {
            return string.Format("DUCR={0}{1}",
                header.DeclarationUcr,
                string.IsNullOrEmpty(header.DeclartionUcrPartNumber)
                    ? string.Empty
                    : " / " + header.DeclartionUcrPartNumber);
        }

        /// <summary>
        /// Each package becomes PKG=countxkind marks plus a newline, and the newlines are then
        /// turned into commas. So two packages give PKG=2xBX A, PKG=1xCT B, with a trailing
        /// separator, and no packages give an empty string.
        /// </summary>
        private static string GetPackagesAndMarks(DeclarationItem item) 
        {
            var sb = new StringBuilder();
            foreach (var package in item.Packages)
            {
                sb.Append("PKG=");
                sb.Append(package.NumberOfPackages);
                sb.Append("x");
                sb.Append(package.PackageKind.Code);
                sb.Append(" ");
                sb.Append(package.Marks);
                sb.Append(Environment.NewLine);
            }
            sb.Replace(Environment.NewLine, ", ");
            return sb.ToString();
        }

        /// <summary>
        /// Uses the same pattern as the packages: each container number becomes CTR=number followed
        /// by a comma and space, for example CTR=ABC1, CTR=DEF2, with a trailing separator.
        /// </summary>
        private static string GetContainerDetails(DeclarationItem item)
        {
            var sb = new StringBuilder();
            foreach (var container in item.Containers)
            {
                sb.Append("CTR=");
                sb.Append(container.Number);
                sb.Append(Environment.NewLine);
            }
            sb.Replace(Environment.NewLine, ", ");
            return sb.ToString();
        }
    }
}
