/*
 * Turns a customs declaration into report data with one record per declaration item, in
 * item-number order. Each record owns one object per band and exposes it as a one-element list.
 * The object is filled field by field from the item. Repeating child collections are ordered by
 * their Order value and flattened into text: one entry per line, with fields joined by '|'. When a
 * child collection or party is empty, a matching Omit flag is set on the record instead of filling
 * text.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace CYRETIX.Sequoia.Reporting.Reports.CdsExportDeclarationReport
{
    [Serializable]
    public class ExportDeclarationLoiDataSource
    {
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Each flag starts false and is set to true only when the matching collection or party is
        /// empty for this item. Each item gets a new instance, so a flag never carries over between
        /// items.
        /// </summary>
        public bool OmitDocumentCertificateAuthorisationReferences { get; set; } = false;
        public bool OmitAdditionalInformation { get; set; } = false;
        public bool OmitFiscalReferences { get; set; } = false;
        public bool OmitSupplyChainActors { get; set; } = false;
        public bool OmitContainers { get; set; } = false;
        public bool OmitConsignee { get; set; } = false;
        public bool OmitConsignor { get; set; } = false;

        /// <summary>
        /// Each list holds exactly one element, the private band object of the same type added by
        /// the constructor. Filling that object therefore fills what the list exposes.
        /// </summary>
        public IList<BandOneDataSource> BandOneDataSource { get; } = new List<BandOneDataSource>();
              public IList<BandThreeDataSource> BandThreeDataSource { get; } = new List<BandThreeDataSource>();
              public IList<BandFourDataSource> BandFourDataSource { get; } = new List<BandFourDataSource>();
              public IList<BandFiveDataSource> BandFiveDataSource { get; } = new List<BandFiveDataSource>();
              public IList<BandSixDataSource> BandSixDataSource { get; } = new List<BandSixDataSource>();
              public IList<BandEightDataSource> BandEightDataSource { get; } = new List<BandEightDataSource>();
              public IList<BandNineDataSource> BandNineDataSource { get; } = new List<BandNineDataSource>();
              
        /// <summary>
        /// These are the same objects that sit in the public lists. PopulateFromDeclarationItem
        /// writes to them directly.
        /// </summary>
        private BandOneDataSource BandOne { get; } = new BandOneDataSource();
      private BandThreeDataSource BandThree { get; } = new BandThreeDataSource();
      private BandFourDataSource BandFour { get; } = new BandFourDataSource();
      private BandFiveDataSource BandFive { get; } = new BandFiveDataSource();
      private BandSixDataSource BandSix { get; } = new BandSixDataSource();
      private BandEightDataSource BandEight { get; } = new BandEightDataSource();
      private BandNineDataSource BandNine { get; } = new BandNineDataSource();

      /// <summary>
      /// The constructor is private, so instances come only from CreateFromDeclaration. It links
      /// each private band to its public list before any population happens.
      /// </summary>
      private ExportDeclarationLoiDataSource()
      {
         BandOneDataSource.Add(BandOne);
         BandThreeDataSource.Add(BandThree);
         BandFourDataSource.Add(BandFour);
         BandFiveDataSource.Add(BandFive);
         BandSixDataSource.Add(BandSix);
         BandEightDataSource.Add(BandEight);
         BandNineDataSource.Add(BandNine);
      }

      /// <summary>
      /// Items are sorted by ItemNumber, and each item yields one record, so the output order
      /// follows item numbers. A declaration with no items gives an empty list. The
      /// MovementReferenceNumber is copied from the declaration onto every record after the item
      /// data is filled.
      /// </summary>
      public static IEnumerable<ExportDeclarationLoiDataSource> CreateFromDeclaration(ICdsDeclaration declarationToCreateFrom)
      {
         var orderedDeclarationItems = declarationToCreateFrom.DeclarationItems
               .OrderBy(declarationItem => declarationItem.ItemNumber)
               .ToList();

         IList<ExportDeclarationLoiDataSource> allDataSources = new List<ExportDeclarationLoiDataSource>();
         foreach (ICdsDeclarationItem declarationItem in orderedDeclarationItems)
         {
            ExportDeclarationLoiDataSource newDataSource = new ExportDeclarationLoiDataSource();
            newDataSource.PopulateFromDeclarationItem(declarationItem);
            newDataSource.MovementReferenceNumber = declarationToCreateFrom.MovementReferenceNumber;

            allDataSources.Add(newDataSource);
         }

         return allDataSources;
      }

      private void PopulateFromDeclarationItem(ICdsDeclarationItem declarationItem)
      {
         // The item number is written to bands one, three, four, five and six. Bands eight and
         // nine are not given one here.
         SetItemNumberOnAllBands(declarationItem);

         BandOne.Packages = GetPackagesAndMarks(declarationItem);
         BandOne.GoodsDescription = declarationItem.GoodsDescription;
         BandOne.CommodityCode = GetCommodityCode(declarationItem);
         BandOne.CommodityTaricCode = GetCommodityTaricCode(declarationItem);
         BandOne.CommodityNationalAdditionalCodes = GetCommodityAdditionalCodes(declarationItem, fetchNational: true);
         BandOne.CommodityEuAdditionalCodes = GetCommodityAdditionalCodes(declarationItem, fetchNational: false);
         BandOne.CusCode = declarationItem.CusCode;
         // This writes BandThree.ProcedureCode. It relies on GetAdditionalProcedureCodes, called
         // next, skipping the same first additional code that this step appends.
         GetProcedureCode(declarationItem);

         BandThree.AdditionalProcedureCodes = GetAdditionalProcedureCodes(declarationItem);
         BandThree.DispatchCountry = declarationItem.DispatchCountry;
         BandThree.CountryOfOrigin = declarationItem.CountryOfOrigin;
         BandThree.DestinationCountry = declarationItem.DestinationCountry;

         BandFour.PreviousDocuments = GetPreviousDocuments(declarationItem);
         // Each nullable number is formatted with the invariant culture, so decimals use '.'. For
         // example, 12.5 becomes "12.5" whatever the server locale. When the value is null, the
         // band property is left untouched.
         if (declarationItem.GrossMass != null)
         {
            BandFour.GrossMass = declarationItem.GrossMass.Value.ToString(CultureInfo.InvariantCulture);
         }
         if (declarationItem.NetMass != null)
         {
            BandFour.NetMass = declarationItem.NetMass.Value.ToString(CultureInfo.InvariantCulture);
         }
         if (declarationItem.SupplementaryUnits != null)
         {
            BandFour.SupplementaryUnits = declarationItem.SupplementaryUnits.Value.ToString(CultureInfo.InvariantCulture);
         }
         BandFour.UndgCode = declarationItem.UndgCode;
         if (declarationItem.StatisticalValue != null)
         {
            BandFour.StatisticalValue = declarationItem.StatisticalValue.Value.ToString(CultureInfo.InvariantCulture);
         }
         BandFour.TransportMethodOfPayment = declarationItem.TransportChargesMethodOfPayment;
         BandFour.NatureOfTransaction = declarationItem.NatureOfTransaction;
         BandFive.DocumentCertificateAuthorisationReferences = GetDocumentCertificateAuthorisationReferences(declarationItem);
         BandSix.AdditionalInformation = GetAdditionalInformation(declarationItem);
         BandEight.FiscalReferences = GetAdditionalFiscalReferences(declarationItem);
         BandEight.SupplyChainActors = GetSupplyChainActors(declarationItem);
         BandEight.Containers = GetContainers(declarationItem);

         // Parties are set last. This fills band nine or sets OmitConsignee and OmitConsignor.
         SetParties(declarationItem);
      }

      /// <summary>
      /// The additional code with the lowest Order is appended directly to the item's procedure
      /// code. For example, ProcedureCode "1040" with codes ordered "000", "1CG" gives "1040000".
      /// With no additional codes, or a null collection, the procedure code is used as is.
      /// </summary>
      private void GetProcedureCode(ICdsDeclarationItem declarationItem)
      {
         var lastAdditionalProcedureCode = declarationItem.AdditionalProcedureCodes?.OrderBy(x => x.Order).FirstOrDefault();
         
         if (lastAdditionalProcedureCode != null)
         {
            BandThree.ProcedureCode = declarationItem.ProcedureCode + lastAdditionalProcedureCode.Code;
         }
         else
         {
            BandThree.ProcedureCode = declarationItem.ProcedureCode;
         }
      }

      private void SetItemNumberOnAllBands(ICdsDeclarationItem declarationItem)
      {
         int itemNumber = declarationItem.ItemNumber;

         BandOne.ItemNumber = itemNumber;
         BandThree.ItemNumber = itemNumber;
         BandFour.ItemNumber = itemNumber;
         BandFive.ItemNumber = itemNumber;
         BandSix.ItemNumber = itemNumber;
      }

      /// <summary>
      /// Entries are sorted by Order, and each one becomes a "Code|Description" line. Lines are
      /// separated by Environment.NewLine, so there is no trailing newline. An empty collection
      /// sets OmitAdditionalInformation and returns an empty string.
      /// </summary>
      private string GetAdditionalInformation(ICdsDeclarationItem declarationItem)
      {
         if (!declarationItem.AdditionalInformation.Any())
         {
            OmitAdditionalInformation = true;
            return string.Empty;
         }

         var orderedAdditionalInformationList = declarationItem.AdditionalInformation
                                                 .OrderBy(x => x.Order)
                                                 .ToList();

         StringBuilder stringBuilder = new StringBuilder();

         int count = 0;
         foreach (ICdsAdditionalInformation additionalInformation in orderedAdditionalInformationList)
         {
            // The count check puts a separator before every entry except the first, joining the
            // entries without a leading or trailing newline. The same pattern repeats in the other
            // list builders below.
            if (count > 0)
            {
               stringBuilder.Append(Environment.NewLine);
            }

            stringBuilder.Append(CreateAdditionalInformationString(additionalInformation));
            count++;
         }

         return stringBuilder.ToString();
      }

      private string CreateAdditionalInformationString(ICdsAdditionalInformation information)
      {
         StringBuilder fiscalString = new StringBuilder();
         fiscalString.AppendFormat("{0}|{1}",
            information.Code.ReplaceBlankWithHyphen(),
            information.Description.ReplaceBlankWithHyphen()
         );

         // TrimEnd removes every trailing '|' and '-' character. If the description comes out as
         // "-", then "X|-" shrinks to "X". A value that itself ends in '-' also loses those
         // hyphens.
         string stringToTrim = fiscalString.ToString().TrimEnd('|', '-');

         return stringToTrim;
      }

      /// <summary>
      /// Fiscal references are sorted by Order and rendered one per line as "Role|Identifier". An
      /// empty collection sets OmitFiscalReferences and returns an empty string.
      /// </summary>
      private string GetAdditionalFiscalReferences(ICdsDeclarationItem declarationItem)
      {
         if (!declarationItem.FiscalReferences.Any())
         {
            OmitFiscalReferences = true;
            return string.Empty;
         }

         var orderedFiscalReferenceList = declarationItem.FiscalReferences
                                                 .OrderBy(x => x.Order)
                                                 .ToList();

         StringBuilder stringBuilder = new StringBuilder();

         int count = 0;
         foreach (ICdsFiscalReference fiscalReference in orderedFiscalReferenceList)
         {
            if (count > 0)
            {
               stringBuilder.Append(Environment.NewLine);
            }

            stringBuilder.Append(CreateAdditionalFiscalReferenceString(fiscalReference));
            count++;
         }

         return stringBuilder.ToString();
      }

      /// <summary>
      /// The result is trimmed of trailing '|' and '-' in the same way as the additional
      /// information lines.
      /// </summary>
      private string CreateAdditionalFiscalReferenceString(ICdsFiscalReference reference)
      {
         StringBuilder fiscalString = new StringBuilder();

         fiscalString.AppendFormat("{0}|{1}",
            reference.Role.ReplaceBlankWithHyphen(),
            reference.Identifier.ReplaceBlankWithHyphen()
         );

         string stringToTrim = fiscalString.ToString().TrimEnd('|', '-');

         return stringToTrim;
      }

      /// <summary>
      /// Supply chain actors are sorted by Order and rendered one per line as "Role|Identifier". An
      /// empty collection sets OmitSupplyChainActors.
      /// </summary>
      private string GetSupplyChainActors(ICdsDeclarationItem declarationItem)
      {
         if (!declarationItem.SupplyChainActors.Any())
         {
            OmitSupplyChainActors = true;
            return string.Empty;
         }

         var orderedActors = declarationItem.SupplyChainActors
                                                 .OrderBy(x => x.Order)
                                                 .ToList();

         StringBuilder stringBuilder = new StringBuilder();

         int count = 0;
         foreach (ICdsSupplyChainActor supplyChainActor in orderedActors)
         {
            if (count > 0)
            {
               stringBuilder.Append(Environment.NewLine);
            }

            stringBuilder.Append(CreateSupplyChainActorString(supplyChainActor));
            count++;
         }

         return stringBuilder.ToString();
      }

      /// <summary>
      /// The trailing '|' and '-' trim drops an empty-looking identifier, as in the other two-field
      /// builders.
      /// </summary>
      private string CreateSupplyChainActorString(ICdsSupplyChainActor actor)
      {
         StringBuilder supplyChainActorString = new StringBuilder();

         supplyChainActorString.AppendFormat("{0}|{1}",
            actor.Role.ReplaceBlankWithHyphen(),
            actor.Identifier.ReplaceBlankWithHyphen()
         );

         string stringToTrim = supplyChainActorString.ToString().TrimEnd('|', '-');

         return stringToTrim;
      }

      /// <summary>
      /// Only each container's Number is written, one per line, with no trimming. An empty
      /// collection sets OmitContainers.
      /// </summary>
      private string GetContainers(ICdsDeclarationItem declarationItem)
      {
         if (!declarationItem.Containers.Any())
         {
            OmitContainers = true;
            return string.Empty;
         }

         var containers = declarationItem.Containers.OrderBy(x => x.Order)
                                       .ToList();

         StringBuilder stringBuilder = new StringBuilder();
         int count = 0;

         foreach (ICdsContainer container in containers)
         {
            if (count > 0)
            {
               stringBuilder.Append(Environment.NewLine);
            }

            stringBuilder.Append(container.Number);
            count++;
         }

         return stringBuilder.ToString();
      }
      
      /// <summary>
      /// A party that IsPartyEmpty rejects sets its Omit flag and leaves its band nine fields
      /// unset. Otherwise it fills the formatted address and the IdentificationNumber as the EORI
      /// field.
      /// </summary>
      private void SetParties(ICdsDeclarationItem declarationItem)
      {
         if (IsPartyEmpty(declarationItem.Consignee))
         {
            OmitConsignee = true;
         }
         else
         {
            BandNine.Consignee = GetPartyString(declarationItem.Consignee);
            BandNine.ConsigneeEori = declarationItem.Consignee.IdentificationNumber;
         }

         if (IsPartyEmpty(declarationItem.Consignor))
         {
            OmitConsignor = true;
         }
         else
         {
            BandNine.Consignor = GetPartyString(declarationItem.Consignor);
            BandNine.ConsignorEori = declarationItem.Consignor.IdentificationNumber;
         }
      }

      /// <summary>
      /// A party counts as empty when it is null, or when both Name and IdentificationNumber are
      /// null or whitespace. A party with only an address is therefore omitted.
      /// </summary>
      private bool IsPartyEmpty(ICdsDeclarationParty party)
      {
         if (party == null)
         {
            return true;
         }

         if (string.IsNullOrEmpty(party.Name?.Trim()) && string.IsNullOrEmpty(party.IdentificationNumber?.Trim()))
         {
            return true;
         }

         return false;
      }

      /// <summary>
      /// The text has three lines: Name, Street, then "Country PostCode City". Each part is
      /// trimmed, and null parts become empty.
      /// </summary>
      private string GetPartyString(ICdsDeclarationParty partyToMapFrom)
      {
         if (partyToMapFrom == null)
         {
            return string.Empty;
         }

         StringBuilder consigneeStringBuilder = new StringBuilder(partyToMapFrom.Name?.Trim() + Environment.NewLine);
         consigneeStringBuilder.Append(partyToMapFrom.Street?.Trim() + Environment.NewLine);
         // Missing parts leave extra spaces in this line. A null PostCode gives "GB  London".
         consigneeStringBuilder.Append(string.Format("{0} {1} {2}", partyToMapFrom.Country?.Trim(), partyToMapFrom.PostCode?.Trim(), partyToMapFrom.City?.Trim()));
         // Replace makes one pass. "GB  London" becomes "GB London", but three spaces in a row,
         // from two missing parts, only shrink to two. A leading space from a null Country stays.
         return consigneeStringBuilder.ToString().Replace("  ", " ");
      }

      /// <summary>
      /// Documents are sorted by Order and rendered one per line as eight '|'-separated fields. An
      /// empty collection sets OmitDocumentCertificateAuthorisationReferences.
      /// </summary>
      private string GetDocumentCertificateAuthorisationReferences(ICdsDeclarationItem declarationItem)
      {
         if (!declarationItem.DocumentCertificateAuthorisationReferences.Any())
         {
            OmitDocumentCertificateAuthorisationReferences = true;
            return string.Empty;
         }

         var orderedDocuments = declarationItem.DocumentCertificateAuthorisationReferences
                                                 .OrderBy(x => x.Order)
                                                 .ToList();

         StringBuilder stringBuilder = new StringBuilder();

         int count = 0;
         foreach (ICdsDocumentCertificateAuthorisationReference document in orderedDocuments)
         {
            if (count > 0)
            {
               stringBuilder.Append(Environment.NewLine);
            }

            stringBuilder.Append(CreateDocumentCertificateAuthorisationReferenceString(document));
            count++;
         }

         return stringBuilder.ToString();
      }

      private string CreateDocumentCertificateAuthorisationReferenceString(ICdsDocumentCertificateAuthorisationReference document)
      {
         StringBuilder docString = new StringBuilder();
         
         // The date is formatted as yyyyMMdd, so a validity date of 5 March becomes "20xx0305". A
         // null date becomes "-".
         string date = document.ValidityDate != null ? document.ValidityDate.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) : "-";
         // F2 always gives two decimals with a '.' separator. For example, 12.5 gives "12.50" and
         // 3 gives "3.00". A null quantity becomes "-".
         string quantity = document.Quantity != null ? document.Quantity.Value.ToString("F2", CultureInfo.InvariantCulture) : "-";

         docString.AppendFormat("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}",
            document.Type.ReplaceBlankWithHyphen(),
            document.Identifier.ReplaceBlankWithHyphen(),
            document.Status.ReplaceBlankWithHyphen(),
            document.Reason.ReplaceBlankWithHyphen(),
            document.IssuingAuthority.ReplaceBlankWithHyphen(),
            date,
            document.Unit.ReplaceBlankWithHyphen(),
            quantity
         );

         // Trailing '|' and '-' are stripped, so missing trailing fields such as unit and quantity
         // disappear from the line. A missing field in the middle keeps its '-' placeholder.
         string stringToTrim = docString.ToString().TrimEnd('|', '-');

         return stringToTrim;
      }

      /// <summary>
      /// Previous documents are sorted by Order and rendered one per line as
      /// "Category|Type|Reference|Identifier". No Omit flag is set when the collection is empty.
      /// </summary>
      private string GetPreviousDocuments(ICdsDeclarationItem declarationItem)
      {
         if (!declarationItem.PreviousDocuments.Any())
         {
            return string.Empty;
         }

         var orderedDocuments = declarationItem.PreviousDocuments
                                                 .OrderBy(x => x.Order)
                                                 .ToList();

         StringBuilder stringBuilder = new StringBuilder();

         int count = 0;
         foreach (ICdsPreviousDocument document in orderedDocuments)
         {
            if (count > 0)
            {
               stringBuilder.Append(Environment.NewLine);
            }

            stringBuilder.Append(CreatePreviousDocumentString(document));
            count++;
         }

         return stringBuilder.ToString();
      }

      /// <summary>
      /// Trailing empty-looking fields are trimmed away. Gaps in the middle keep their '|'
      /// separators.
      /// </summary>
      private string CreatePreviousDocumentString(ICdsPreviousDocument document)
      {
         StringBuilder sb = new StringBuilder();

         sb.AppendFormat("{0}|{1}|{2}|{3}",
            document.Category.ReplaceBlankWithHyphen(),
            document.Type.ReplaceBlankWithHyphen(),
            document.Reference.ReplaceBlankWithHyphen(),
            document.Identifier.ReplaceBlankWithHyphen()
         );

         string stringToTrim = sb.ToString().TrimEnd('|', '-');

         return stringToTrim;
      }

      /// <summary>
      /// The first code by Order is skipped because GetProcedureCode already appended it to the
      /// procedure code. The remaining codes are joined with single spaces. With only one
      /// additional code the result is empty.
      /// </summary>
      private string GetAdditionalProcedureCodes(ICdsDeclarationItem declarationItem)
      {
         if (!declarationItem.AdditionalProcedureCodes.Any())
         {
            return string.Empty;
         }

         // Skip uses the same OrderBy key as GetProcedureCode, so the two methods agree on which
         // code is first.
         var procedureCodes = declarationItem.AdditionalProcedureCodes
                                       .OrderBy(x => x.Order)
                                       .Skip(1)
                                       .ToList();

         StringBuilder stringBuilder = new StringBuilder();
         int count = 0;
         foreach (ICdsProcedureCode code in procedureCodes)
         {
            if (count > 0)
            {
               stringBuilder.Append(" ");
            }

            stringBuilder.AppendFormat("{0}", code.Code);
            count++;
         }

         return stringBuilder.ToString();
      }

      /// <summary>
      /// Only the first eight characters are returned. "8471300000" gives "84713000", and any code
      /// shorter than eight characters gives an empty string.
      /// </summary>
      private string GetCommodityCode(ICdsDeclarationItem declarationItem)
      {
         if (string.IsNullOrEmpty(declarationItem.CommodityCode) || declarationItem.CommodityCode.Length < 8)
         {
            return string.Empty;
         }

         return declarationItem.CommodityCode.Substring(0, 8);
      }

      /// <summary>
      /// Characters at positions 8 and 9 are returned. "8471300000" gives "00". A code of eight or
      /// nine characters gives an empty string even though GetCommodityCode still returns its first
      /// eight.
      /// </summary>
      private string GetCommodityTaricCode(ICdsDeclarationItem declarationItem)
      {
         if (string.IsNullOrEmpty(declarationItem.CommodityCode) || declarationItem.CommodityCode.Length < 10)
         {
            return string.Empty;
         }

         return declarationItem.CommodityCode.Substring(8, 2);
      }

      /// <summary>
      /// This method runs twice per item, once for each value of fetchNational.
      /// IsNationalAdditionalCode splits the non-empty codes into two disjoint groups, so each code
      /// appears in exactly one of the two band fields. Codes are sorted by Order and joined with
      /// single spaces.
      /// </summary>
      private string GetCommodityAdditionalCodes(ICdsDeclarationItem declarationItem, bool fetchNational)
      {
         if (!declarationItem.CommodityAdditionalCodes.Any())
         {
            return string.Empty;
         }

         var additionalCodes = declarationItem.CommodityAdditionalCodes
                                       .OrderBy(x => x.Order)
                                       .ToList();

         StringBuilder stringBuilder = new StringBuilder();
         int count = 0;
         
         foreach (ICdsCommodityAdditionalCode code in additionalCodes)
         {
            // Empty codes are skipped before IsNationalAdditionalCode reads the first character.
            // This prevents an index error on an empty string.
            if (!string.IsNullOrEmpty(code.Code))
            {
               // When fetchNational is true, only codes the check accepts are kept. When it is
               // false, only the codes it rejects are kept.
               if (fetchNational)
               {
                  if (!IsNationalAdditionalCode(code))
                  {
                     continue;
                  }
               }
               else
               {
                  if (IsNationalAdditionalCode(code))
                  {
                     continue;
                  }
               }

               if (count > 0)
               {
                  stringBuilder.Append(" ");
               }

               stringBuilder.AppendFormat("{0}", code.Code);
               count++;
            }
         }

         return stringBuilder.ToString();
      }

      /// <summary>
      /// The result depends only on the first character. It returns false when that character is in
      /// the array and true otherwise. "2500" gives false, because '2' is listed, while "X123"
      /// gives true. The caller must ensure Code is non-empty.
      /// </summary>
      private bool IsNationalAdditionalCode(ICdsCommodityAdditionalCode code)
      {
         char[] nationalCodeChars = { '3', 'D', 'A', '4', '8', '9', '2', '6', '7', 'B', 'P', 'C' };

         if (nationalCodeChars.Contains(code.Code[0]))
         {
            return false;
         }

         return true;
      }

      /// <summary>
      /// Packages are sorted by Order and rendered one per line as "Number|Type|Marks". No Omit
      /// flag is set when there are none.
      /// </summary>
      private string GetPackagesAndMarks(ICdsDeclarationItem declarationItem)
      {
         if (!declarationItem.Packages.Any())
         {
            return string.Empty;
         }

         var orderedPackages = declarationItem.Packages
                                                 .OrderBy(x => x.Order)
                                                 .ToList();

         StringBuilder stringBuilder = new StringBuilder();

         int count = 0;
         foreach (ICdsPackage package in orderedPackages)
         {
            if (count > 0)
            {
               stringBuilder.Append(Environment.NewLine);
            }

            stringBuilder.Append(CreatePackagesString(package));
            count++;
         }
         return stringBuilder.ToString();
      }

      private string CreatePackagesString(ICdsPackage package)
      {
         StringBuilder packageString = new StringBuilder();

         packageString.AppendFormat("{0}|{1}|{2}",
            package.Number.ToString().ReplaceBlankWithHyphen(),
            package.Type.ReplaceBlankWithHyphen(),
            package.Marks.ReplaceBlankWithHyphen()
         );

         // Trailing '|' and '-' are trimmed, so a package without marks renders as "Number|Type".
         string stringToTrim = packageString.ToString().TrimEnd('|', '-');

         return stringToTrim;
      }
   }
}
