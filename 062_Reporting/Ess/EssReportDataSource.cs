/*
 * Turns one Declaration into a flat, serializable set of display strings for a three-copy export
 * form. The private constructor creates three header pages that all point back at this instance.
 * CreateFromDeclaration then runs PopulateFromDeclaration, which fills the party, subdivision,
 * reference, entry-number and transport fields. It then picks a single-item or multi-item layout
 * for box 44 and the item fields, stamps the form count on every page, and finishes with the
 * declarant block. Items whose TaricCommodityCode is "DEL" are left out of every count and item
 * list, and one cached acceptance-response lookup serves both the MRN and the ENO.
 */
using System;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Reporting.Reports.ReportDataConverters;
using CYRETIX.Sequoia.Reporting.Reports.Properties;

using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Reporting.Reports.Ess
{
    /// <summary>
    /// The class is serializable, but the cached acceptance response is not, so a deserialized
    /// instance keeps its string fields and loses the cache.
    /// </summary>
    [Serializable]
    public class EssReportDataSource
    {
        #region Private Fields

        /// <summary>
        /// This holds the cached result of GetSadAcceptanceResponse; PopulateReferences fills it
        /// and PopulateEntryNumber reuses it. It is marked NonSerialized, so it is null after
        /// deserialization.
        /// </summary>
        [NonSerialized]
        private SadAcceptanceResponse m_SadAcceptanceResponse;

        #endregion

        #region Private Classes

        /// <summary>
        /// Carries the name and site taken from the consignor or declarant party when organisation
        /// printing is overridden. Both values default to empty strings.
        /// </summary>
        private class PartyDetails
        {
            public string PartyName { get; set; }
            public string PartySite { get; set; }
        }
        #endregion

        # region Public Properties
        /// <summary>
        /// The constructor always puts three pages here, each with CommonValues set to this
        /// instance, and SetNumberOfForms later writes the same form count into all three.
        /// </summary>
        public IList<EssReportDataSourceHeaderPage> HeaderPages { get; internal set; }

        private List<EssLoiReportDataSource> m_Items;
        /// <summary>
        /// Each call returns a new read-only wrapper over m_Items, so callers cannot change the
        /// list. The list stays empty in the single-item layout and holds one entry per non-"DEL"
        /// item in the multi-item layout.
        /// </summary>
        public ReadOnlyCollection<EssLoiReportDataSource> Items
        {
            get
            {
                return new ReadOnlyCollection<EssLoiReportDataSource>(m_Items);
            }
        }

        public string SubDivisionPrefix { get; internal set; }
        public string SubDivisionSuffix { get; internal set; }
        /// <summary>
        /// Returns the same fixed string whatever the declaration holds.
        /// </summary>
        public string OfficeOfExportReferenceNumber
        {
            get
            {
                return "GB000383";
            }
        }
        public string UCR { get; internal set; }
        public string MRN { get; internal set; }
        /// <summary>
        /// GetMrn returns an empty string when there is no acceptance response, so in that case the
        /// MRN is not printed.
        /// </summary>
        public bool ShouldPrintMovementReferenceNumber
        {
            get
            {
                return !string.IsNullOrEmpty(MRN);
            }
        }
        public string ENO { get; internal set; }
        public string NumberOfItems { get; internal set; }
        public string TotalPackages { get; internal set; }

        public string TradersReference { get; internal set; }
        public string ConsignorTin { get; internal set; }

        public string ConsignorAddress { get; internal set; }
        public string ConsigneeTin { get; internal set; }
        public string ConsigneeAddress { get; internal set; }
        public string DeclarantTin { get; internal set; }
        public string DeclarantAddress { get; internal set; }

        public string SealNumbers { get; internal set; }
        public string MopCode { get; internal set; }
        public string DispatchCountry { get; internal set; }
        public string DestinationCountry { get; internal set; }
        public string RoutingCountries { get; internal set; }
        public string TransportIdentityInland { get; internal set; }
        public string TransportCountryInland { get; internal set; }
        public string TransportIdentity { get; internal set; }
        public string TransportCountry { get; internal set; }
        public string InvoiceCurrency { get; internal set; }
        public string BorderTransportMode { get; internal set; }
        public string InlandModeOfTransport { get; internal set; }
        public string OfficeOfExit { get; internal set; }
        public string LocationOfGoods { get; internal set; }
        public string MarksBox31 { get; internal set; }
        public string ItemNumber { get; internal set; }
        public string CommodityCode { get; internal set; }
        public string EcSupplement { get; internal set; }
        public string OriginCountry { get; internal set; }
        public string GrossMass { get; internal set; }
        public string CpcPrefix { get; internal set; }
        public string CpcSuffix { get; internal set; }
        public string NetMass { get; internal set; }
        public string PreviousDocuments { get; internal set; }
        public string SupplementaryUnits { get; internal set; }
        public string StatisticalValue { get; internal set; }
        public string WarehouseIdentification { get; internal set; }
        public string AdditionalInformationBox44 { get; internal set; }
        public string DeclarantCompany { get; internal set; }
        public string DeclarantPlaceAndDate { get; internal set; }
        public string DeclarantUsername { get; internal set; }
        #endregion

        /// <summary>
        /// Private, so instances come only from CreateFromDeclaration. The copies are numbered "1"
        /// to "3" as strings and share every other value through CommonValues.
        /// </summary>
        private EssReportDataSource()
        {
            HeaderPages = new List<EssReportDataSourceHeaderPage>
                              {
                                  new EssReportDataSourceHeaderPage
                                      {
                                          CopyNumber = "1",
                                          CommonValues = this,
                                          CopyDescription = "Copy for the country of dispatch/export"
                                      },
                                  new EssReportDataSourceHeaderPage
                                      {
                                          CopyNumber = "2",
                                          CommonValues = this,
                                          CopyDescription = "Statistical copy - Country of dispatch/export"
                                      },
                                  new EssReportDataSourceHeaderPage
                                      {
                                          CopyNumber = "3",
                                          CommonValues = this,
                                          CopyDescription = "Copy for the consignor/exporter"
                                      }
                              };
        }

        /// <summary>
        /// The only way to build an instance; every field is filled before it is returned.
        /// </summary>
        public static EssReportDataSource CreateFromDeclaration(Declaration declaration)
        {
            var dataSource = new EssReportDataSource();
            dataSource.PopulateFromDeclaration(declaration);

            return dataSource;
        }

        /// <summary>
        /// PopulateReferences must run before PopulateEntryNumber only in the sense that the first
        /// of them fills the acceptance-response cache and the second reuses it. GetEssItems sets
        /// box 31 and box 44 and must run after the header-level fields, since it reads the same
        /// SadHeader. PopulateDeclarantInformation runs last and may return early, leaving the
        /// declarant fields null.
        /// </summary>
        private void PopulateFromDeclaration(Declaration declaration)
        {
            PopulateParties(declaration);
            PopulateSubDivision(declaration);
            PopulateReferences(declaration);
            PopulateEntryNumber(declaration);
            PopulateTransportInformation(declaration);

            // Both lookups read straight off the header with no null check, so the currency and
            // premises party must be present.
            InvoiceCurrency = declaration.SadHeader.InvoiceAmountCurrency.Code;
            WarehouseIdentification = declaration.SadHeader.PremisesParty.TradersIdentityNumber;

            GetEssItems(declaration);
            SetNumberOfForms(declaration);
            PopulateDeclarantInformation(declaration);
        }

        /// <summary>
        /// Chooses the layout. A declaration with exactly one kept item whose combined box 44 text
        /// wraps to at most 7 lines of 60 characters prints the item on the form itself. Otherwise
        /// the items go to the Items list and the form gets only header text.
        /// </summary>
        private void GetEssItems(Declaration declaration)
        {
            // Reset here, so Items reflects only this run.
            m_Items = new List<EssLoiReportDataSource>();

            // Drops "DEL" items with a culture-aware comparison, keeps items with no code, and
            // sorts by ItemNumber so that First() below is the lowest-numbered item.
            var items = declaration.SadHeader.DeclarationItems
                .Where(x => string.IsNullOrEmpty(x.TaricCommodityCode) || !x.TaricCommodityCode.Equals("DEL", StringComparison.CurrentCulture))
                .OrderBy(y => y.ItemNumber)
                .ToList();

            // The header text and the first item's text are both built up front, because the fit
            // test below needs their joined length.
            var headerBox44 = GenerateBox44TextFromHeader(declaration.SadHeader);
            var itemBox44 = GenerateBox44TextFromItem(items.First());
            var multipleItems = false;
            // Worked case: one item with about 350 characters of joined text wraps to roughly six
            // lines, which fits the 7-line limit; any second item forces the multi-item layout
            // whatever the length.
            var wrappedBox44 = (string.Format("{0} {1}", headerBox44, itemBox44)).ToWordWrappedArray(60);

            if (items.Count == 1 && wrappedBox44.Length <= 7)
            {
                // Fills the item boxes (31, commodity, masses, CPC and so on) from the first
                // non-"DEL" item.
                PopulateItemDetail(declaration);
                AdditionalInformationBox44 = string.Format("{0} {1}", headerBox44, itemBox44);
            }
            else
            {
                // In the multi-item layout, box 44 keeps only the header text, and box 31 points
                // to the separate item list instead of listing marks and packages.
                multipleItems = true;
                PopulateHeaderDetailForDeclarationWithMultipleItems(declaration);
                AdditionalInformationBox44 = string.Format("{0}", headerBox44);
                MarksBox31 = "See list of items";
            }

            if (!multipleItems)
            {
                return;
            }

            // Runs only in the multi-item layout and builds one per-item source from the filtered,
            // sorted list.
            m_Items.AddRange(EssLoiReportDataSource.CreateFromDeclarationItems(items));
        }

        /// <summary>
        /// Builds the header's box 44 text in a fixed order: documents, AI statements, registered
        /// consignor, premises, then supervising office. Each builder adds a space only when the
        /// builder already has text, so tokens are single-space separated with no leading space,
        /// for example "[X1] R1 [A1] text".
        /// </summary>
        private string GenerateBox44TextFromHeader(SadHeader header)
        {
            var box44 = new StringBuilder();

            foreach (var document in header.Documents)
            {
                BuildDocument(document, box44);
            }

            foreach (var aiStatement in header.AIStatements)
            {
                BuildAiStatement(box44, aiStatement);
            }

            BuildBox44RegisteredConsignor(header.Declaration, box44);

            // The premises party is added only when it is not empty; BuildPremesis itself does not
            // check.
            if (!header.PremisesParty.IsEmpty())
            {
                BuildPremesis(header.PremisesParty, box44);
            }
            // A null-entity supervising office is skipped here; BuildSpoff then also skips an
            // empty one.
            if (!header.QuasalixSupervisingOffice.IsNullEntity)
            {
                BuildSpoff(header.QuasalixSupervisingOffice, box44);
            }

            return box44.ToString();
        }

        /// <summary>
        /// Builds one item's box 44 text in this order: documents, AI statements, dangerous goods,
        /// supervising office, then third quantity. It uses the same single-space joining as the
        /// header version.
        /// </summary>
        private string GenerateBox44TextFromItem(DeclarationItem item)
        {
            var box44 = new StringBuilder();

            foreach (var document in item.Documents)
            {
                BuildDocument(document, box44);
            }

            foreach (var aiStatement in item.AIStatements)
            {
                BuildAiStatement(box44, aiStatement);
            }

            BuildBox44DangerousGoods(item, box44);

            if (!item.QuasalixSupervisingOffice.IsNullEntity)
            {
                BuildSpoff(item.QuasalixSupervisingOffice, box44);
            }

            BuildBox44ThirdQuantity(item, box44);

            return box44.ToString();
        }

        /// <summary>
        /// Three items fit on one form, so this is count divided by three, rounded up: 1 to 3 items
        /// give 1, 4 gives 2, 7 gives 3. With zero items, (0 - 1) / 3 truncates to 0 in C#, so the
        /// result is still 1.
        /// </summary>
        private void SetNumberOfForms(Declaration declaration)
        {
            var numberOfForms = ((declaration.SadHeader.DeclarationItems.Where(
                declarationItem => declarationItem.TaricCommodityCode != "DEL").Count() - 1) / 3) + 1;


            // Zero-padded to three digits, so 2 becomes "002", and the same value goes on all
            // three copies.
            HeaderPages[0].NumberOfForms = numberOfForms.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0');
            HeaderPages[1].NumberOfForms = numberOfForms.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0');
            HeaderPages[2].NumberOfForms = numberOfForms.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0');
        }

        /// <summary>
        /// Fills the declarant's company, place-and-date and username from the user who last
        /// modified the declaration, or from its creator if it was never modified.
        /// </summary>
        private void PopulateDeclarantInformation(Declaration declaration)
        {
            var userQuery = UserQueries.GetUserByUserId(declaration.ModifiedBy.HasValue ? declaration.ModifiedBy.Value : declaration.CreatedBy);
            var user = declaration.PersistenceManager.GetEntity<User>(userQuery);

            // With no matching user, all three declarant fields stay null.
            if (BusinessObjectFunctions.IsBusinessObjectNull(user))
            {
                return;
            }

            string partySite;
            string partyName;

            // The setting switches the printed organisation from the user's own site to the
            // consignor or declarant party on the declaration.
            if (Settings.Default.OverrideOrganisationPrinting)
            {
                var partyDetails = GetDeclarationPartyDetailsToUseForPopulatingSiteInformation(declaration);

                partyName = partyDetails.PartyName;
                partySite = partyDetails.PartySite;
            }
            else
            {
                partyName = user.Site.Organisation.OrganisationName;
                partySite = user.Site.SiteName;
            }

            // Uses ModifiedOn only, formatted as day/month/year. When it is null the date is
            // empty, and the place string then ends in a trailing space.
            var date = declaration.ModifiedOn.HasValue ? declaration.ModifiedOn.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : string.Empty;

            DeclarantPlaceAndDate = string.Format(CultureInfo.InvariantCulture, "{0} {1}",
                                                  partySite, date);
            DeclarantCompany = partyName;
            DeclarantUsername = user.FullName;
        }

        /// <summary>
        /// A Representation value of "1" selects the consignor; any other value selects the
        /// declarant. A null party leaves both values as empty strings.
        /// </summary>
        private PartyDetails GetDeclarationPartyDetailsToUseForPopulatingSiteInformation(Declaration declaration)
        {
            var partyDetails = new PartyDetails()
                                   {
                                       PartySite = "",
                                       PartyName = ""
                                   };

            if (declaration.SadHeader.Representation.Value.Equals("1"))
            {
                var party = declaration.SadHeader.ConsignorParty;
                if (!BusinessObjectFunctions.IsBusinessObjectNull(party))
                {
                    // A null name stays null rather than becoming empty.
                    partyDetails.PartyName = party.Name == null ? null : party.Name.Trim();
                    partyDetails.PartySite = SetPartyCity(party.City);
                }
            }
            else
            {
                var party = declaration.SadHeader.DeclarantParty;
                if (!BusinessObjectFunctions.IsBusinessObjectNull(party))
                {
                    partyDetails.PartyName = party.Name == null ? null :  party.Name.Trim();
                    partyDetails.PartySite = SetPartyCity(party.City);
                }
            }

            return partyDetails;
        }

        /// <summary>
        /// Trims the city and cuts it to 21 characters, so a 25-character city keeps its first 21.
        /// A null city stays null, and an empty one stays empty.
        /// </summary>
        private string SetPartyCity(string city)
        {
            var partySite = city == null ? null : city.Trim();
            if (!string.IsNullOrEmpty(partySite) && partySite.Length > 21)
            {
                partySite = partySite.Substring(0, 21);
            }

            return partySite;
        }

        /// <summary>
        /// Uses the first item that is not exactly "DEL" in stored order, and returns with no field
        /// set if there is none.
        /// </summary>
        private void PopulateItemDetail(Declaration declaration)
        {
            var item = declaration.SadHeader.DeclarationItems.Where(
                declarationItem => declarationItem.TaricCommodityCode != "DEL").FirstOrDefault();

            if (BusinessObjectFunctions.IsBusinessObjectNull(item))
            {
                return;
            }

            PopulateBox31(item);
            PopulatePreviousDocuments(item);
            // Item number and masses use the invariant culture, so decimal points never become
            // commas.
            ItemNumber = item.ItemNumber.ToString(CultureInfo.InvariantCulture);
            CommodityCode = item.TaricCommodityCode;
            EcSupplement = item.FirstAdditionalCode;
            OriginCountry = item.OriginCountry.IsoCode;
            // "F3" gives three decimals, so 12.5 prints as "12.500"; a missing value prints as an
            // empty string. The statistical value uses "F2".
            GrossMass = item.GrossMass.HasValue ? item.GrossMass.Value.ToString("F3", CultureInfo.InvariantCulture) : string.Empty;
            PopulateItemCpc(item);
            NetMass = item.NetMass.HasValue ? item.NetMass.Value.ToString("F3", CultureInfo.InvariantCulture) : string.Empty;
            SupplementaryUnits = item.SupplementaryUnits.HasValue ? item.SupplementaryUnits.Value.ToString("F3", CultureInfo.InvariantCulture) : string.Empty;
            StatisticalValue = item.StatisticalValue.HasValue ? item.StatisticalValue.Value.ToString("F2", CultureInfo.InvariantCulture) : string.Empty;
        }

        /// <summary>
        /// Uses the first non-"DEL" item only to reach its SadHeader for the header-level box 44
        /// text; nothing is written when no such item exists.
        /// </summary>
        private void PopulateHeaderDetailForDeclarationWithMultipleItems(Declaration declaration)
        {
            var item = declaration.SadHeader.DeclarationItems.Where(
                declarationItem => declarationItem.TaricCommodityCode != "DEL").FirstOrDefault();

            if (BusinessObjectFunctions.IsBusinessObjectNull(item))
            {
                return;
            }

            PopulateBox44HeaderDetails(item);
        }

        /// <summary>
        /// The code must be exactly 7 characters and is split 4 and 3, so "1234567" gives "1234"
        /// and "567". Any other length leaves both parts null.
        /// </summary>
        private void PopulateItemCpc(DeclarationItem item)
        {
            if (string.IsNullOrEmpty(item.CustomsProcedureCode) ||
                item.CustomsProcedureCode.Length != 7)
            {
                return;
            }

            CpcPrefix = item.CustomsProcedureCode.Substring(0, 4);
            CpcSuffix = item.CustomsProcedureCode.Substring(4);
        }

        /// <summary>
        /// Joins up to four previous documents as "class-type-reference". The first two share a
        /// line separated by a space, and the third and fourth go on a second line. For example,
        /// three documents print as "A-B-r1 A-B-r2", a line break, then "A-B-r3".
        /// </summary>
        private void PopulatePreviousDocuments(DeclarationItem item)
        {
            if (item.PreviousDocuments.Count == 0)
            {
                return;
            }

            // Can only cope with 4.
            var documentStringBuilder = new StringBuilder();
            // Documents beyond the fourth are not printed.
            int numberPreviousDocuments = item.PreviousDocuments.Count;
            if (numberPreviousDocuments > 4)
            {
                numberPreviousDocuments = 4;
            }

            for (var index = 0; index < numberPreviousDocuments; index++)
            {
                if (index == 2 && (numberPreviousDocuments > 2))
                {
                    // added a check to see if the previous model 3 documents has more than 2 docs and if not then no need to put a new line.
                    documentStringBuilder.Append(Environment.NewLine);
                }
                else if (documentStringBuilder.Length > 0)
                {
                    // Adds a separator before every document except the first; the third gets the
                    // line break above instead of a space.
                    documentStringBuilder.Append(" ");
                }

                var previousDocument = item.PreviousDocuments[index];
                documentStringBuilder.Append(previousDocument.PreviousDocumentClass.Code);
                documentStringBuilder.Append("-");
                documentStringBuilder.Append(previousDocument.PreviousDocumentType.Code);
                documentStringBuilder.Append("-");
                documentStringBuilder.Append(previousDocument.Reference);
            }

            PreviousDocuments = documentStringBuilder.ToString();
        }

        /// <summary>
        /// Builds box 44 from the header's documents, AI statements and supervising office, reached
        /// through the item's SadHeader.
        /// </summary>
        private void PopulateBox44HeaderDetails(DeclarationItem item)
        {
            var box44 = new StringBuilder();

            BuildBox44HeaderDocumentFromHeader(item, box44);
            BuildBox44AiStatementFromHeader(item, box44);
            BuildBox44SupervisingOffice(item.SadHeader, box44);

            // Caps the text at 420 characters, so 500 characters of text keep the first 420 and
            // shorter text is kept whole.
            AdditionalInformationBox44 = box44.ToString().Substring(0, box44.Length < 420 ? box44.Length : 420);
        }

        /// <summary>
        /// Adds "[THIRDQ] value" only when a third quantity is set. The number is formatted without
        /// an explicit culture.
        /// </summary>
        private static void BuildBox44ThirdQuantity(DeclarationItem item, StringBuilder box44)
        {
            if (!item.ThirdQuantity.HasValue)
            {
                return;
            }

            if (box44.Length > 0)
            {
                box44.Append(" ");
            }

            box44.AppendFormat("[THIRDQ] {0}", item.ThirdQuantity.Value);
        }

        /// <summary>
        /// Adds "[RCONR] id" only when the header has a registered consignor identifier.
        /// </summary>
        private static void BuildBox44RegisteredConsignor(Declaration declaration, StringBuilder box44)
        {
            if (string.IsNullOrEmpty(declaration.SadHeader.RegisteredConsignorEori))
            {
                return;
            }

            if (box44.Length > 0)
            {
                box44.Append(" ");
            }

            box44.AppendFormat("[RCONR] {0}", declaration.SadHeader.RegisteredConsignorEori);
        }

        /// <summary>
        /// Adds the header's supervising office unless it is a null entity.
        /// </summary>
        private static void BuildBox44SupervisingOffice(SadHeader sadHeader, StringBuilder box44)
        {
            if (!sadHeader.QuasalixSupervisingOffice.IsNullEntity)
            {
                BuildSpoff(sadHeader.QuasalixSupervisingOffice, box44);
            }
        }

        /// <summary>
        /// Writes name, street, city and postcode comma-separated after "[SPOFF]", but only when
        /// the office is not empty. Callers check for a null entity first.
        /// </summary>
        private static void BuildSpoff(QuasalixSupervisingOfficeParty quasalixSupervisingOffice, StringBuilder box44)
        {
            if (!quasalixSupervisingOffice.IsEmpty())
            {
                if (box44.Length > 0)
                {
                    box44.Append(" ");
                }
                box44.AppendFormat(CultureInfo.InvariantCulture, "[SPOFF] {0}, {1}, {2}, {3}",
                                    quasalixSupervisingOffice.Name,
                                    quasalixSupervisingOffice.Street,
                                    quasalixSupervisingOffice.City,
                                    quasalixSupervisingOffice.PostCode);
            }
        }

        /// <summary>
        /// Writes "[PREMS] " and the name, then ", " and the party's string form. The caller checks
        /// that the party is not empty.
        /// </summary>
        private static void BuildPremesis(PremisesParty party, StringBuilder box44)
        {
            if (box44.Length > 0)
            {
                box44.Append(" ");
            }

            box44.Append("[PREMS] ");
            box44.Append(party.Name);
            box44.Append(", ");
            box44.Append(party);

        }

        /// <summary>
        /// Adds "[UNDG] code" only when the item has a dangerous goods value.
        /// </summary>
        private static void BuildBox44DangerousGoods(DeclarationItem item, StringBuilder box44)
        {
            if (string.IsNullOrEmpty(item.UNDangerousGoods))
            {
                return;
            }

            if (box44.Length > 0)
            {
                box44.Append(" ");
            }

            box44.AppendFormat("[UNDG] {0}", item.UNDangerousGoods);
        }

        /// <summary>
        /// Adds the header's AI statements, reached through the item.
        /// </summary>
        private static void BuildBox44AiStatementFromHeader(DeclarationItem item, StringBuilder box44)
        {
            foreach (var aiStatement in item.SadHeader.AIStatements)
            {
                BuildAiStatement(box44, aiStatement);
            }
        }

        /// <summary>
        /// Writes the statement code in brackets and adds the text after a space only when the text
        /// is not empty, for example "[A1]" or "[A1] some text".
        /// </summary>
        private static void BuildAiStatement(StringBuilder box44, AIStatement aiStatement)
        {
            if (box44.Length > 0)
            {
                box44.Append(" ");
            }

            box44.AppendFormat("[{0}]", aiStatement.AIStatementCode.Code);

            if (!string.IsNullOrEmpty(aiStatement.Text))
            {
                box44.AppendFormat(" {0}", aiStatement.Text);
            }
        }

        /// <summary>
        /// Adds every header document, reached through the item.
        /// </summary>
        private static void BuildBox44HeaderDocumentFromHeader(DeclarationItem item, StringBuilder box44)
        {
            foreach (var document in item.SadHeader.Documents)
            {
                BuildDocument(document, box44);
            }
        }

        /// <summary>
        /// Writes "[code]" and then appends, when present, " reference", " /status", " /P=part" and
        /// " /Q=quantity". For example, code X with reference R and part 2 gives "[X] R /P=2".
        /// </summary>
        private static void BuildDocument(Document document, StringBuilder box44)
        {
            if (box44.Length > 0)
            {
                box44.Append(" ");
            }

            box44.AppendFormat("[{0}]", document.DocumentCode.Code);

            if (!string.IsNullOrEmpty(document.Reference))
            {
                box44.AppendFormat(" {0}", document.Reference);
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(document.DocumentStatus))
            {
                box44.AppendFormat(" /{0}", document.DocumentStatus.Code);
            }

            if (!string.IsNullOrEmpty(document.Part))
            {
                box44.AppendFormat(" /P={0}", document.Part);
            }

            if (document.Quantity.HasValue)
            {
                box44.AppendFormat(" /Q={0}", document.Quantity.Value);
            }
        }

        /// <summary>
        /// Builds box 31 from the goods description, a blank line, the packages, and then a
        /// "Cntrs:" line of container numbers.
        /// </summary>
        private void PopulateBox31(DeclarationItem item)
        {
            var stringBuilder = new StringBuilder(GetGoodsDescription(item));

            // Two line breaks separate the description from the packages, but only when there is a
            // description.
            if (stringBuilder.Length > 0)
            {
                stringBuilder.AppendLine();
                stringBuilder.AppendLine();
            }

            foreach (var package in item.Packages)
            {
                // Each package is written as "count [kind] marks; ".
                stringBuilder.Append(package.NumberOfPackages);
                stringBuilder.AppendFormat(" [{0}] ", package.PackageKind.Code);
                stringBuilder.Append(package.Marks);
                stringBuilder.Append("; ");
            }

            // With more than one package, the final "; " is removed and a line break added. A
            // single package keeps its trailing "; ". Two packages give "5 [K1] M1; 3 [K2] M2"
            // followed by a line break.
            if (item.Packages.Count > 1)
            {
                stringBuilder.Remove(stringBuilder.Length - 2, 2);
                stringBuilder.AppendLine();
            }

            // The container line starts on a new line when there is earlier text, and lists each
            // number in brackets: "Cntrs: [c1] [c2]".
            if (item.Containers.Count > 0)
            {
                if (stringBuilder.Length > 0)
                {
                    stringBuilder.Append(Environment.NewLine);
                }

                stringBuilder.Append("Cntrs:");

                foreach (var container in item.Containers)
                {
                    stringBuilder.AppendFormat(" [{0}]", container.Number);
                }
            }

            MarksBox31 = stringBuilder.ToString();
        }

        /// <summary>
        /// Only "\r\n" pairs become spaces, so a lone "\n" stays in the description.
        /// </summary>
        private static string GetGoodsDescription(DeclarationItem item)
        {
            return item.GoodsDescription.Replace("\r\n", " ");
        }

        /// <summary>
        /// Copies the border and inland transport codes, payment method and countries from the
        /// header, then builds goods location and routing text. Each lookup expects the related
        /// header object to be present.
        /// </summary>
        private void PopulateTransportInformation(Declaration declaration)
        {
            TransportIdentityInland = declaration.SadHeader.TransportIdentityInland;
            TransportCountry = declaration.SadHeader.TransportCountry.IsoCode;
            TransportIdentity = declaration.SadHeader.TransportIdentification;
            BorderTransportMode = declaration.SadHeader.BorderTransportMode.Code;
            InlandModeOfTransport = declaration.SadHeader.InlandTransportMode.Code;
            LocationOfGoods = GetLocationOfGoods(declaration.SadHeader.GoodsLocation, declaration.SadHeader.GoodsLocationShed.ShedLocation);
            MopCode = declaration.SadHeader.MethodOfPayment.Code;
            DispatchCountry = declaration.SadHeader.DispatchCountry.IsoCode;
            DestinationCountry = declaration.SadHeader.DestinationCountry.IsoCode;

            GetRoutingCountries(declaration);
        }

        /// <summary>
        /// The result is the literal "GB", then a location code, then the shed. The location's UN
        /// chief code is used when it is non-blank; otherwise the location's own chief code is
        /// used.
        /// </summary>
        private static string GetLocationOfGoods(GoodsLocation goodsLocation, string shedLocation)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}",
                                 "GB",
                                 !string.IsNullOrEmpty(goodsLocation.UnLocation.ChiefCode) &&
                                 goodsLocation.UnLocation.ChiefCode.Trim() != string.Empty
                                     ? goodsLocation.UnLocation.ChiefCode
                                     : goodsLocation.ChiefCode, shedLocation);
        }

        /// <summary>
        /// Lists the itinerary chief codes in OrderedItineraries order as "A, B, C" and removes the
        /// trailing ", ". No itineraries gives an empty string.
        /// </summary>
        private void GetRoutingCountries(Declaration declaration)
        {
            var routingCountries = new StringBuilder();

            foreach (var itinerary in declaration.SadHeader.OrderedItineraries)
            {
                routingCountries.Append(itinerary.Country.ChiefCode);
                routingCountries.Append(", ");
            }

            if (routingCountries.Length > 2)
            {
                routingCountries.Remove(routingCountries.Length - 2, 2);
            }

            RoutingCountries = routingCountries.ToString();
        }

        /// <summary>
        /// ENO is "EPU-number-date" from the acceptance response, and stays null when there is
        /// none. The item count and total packages are set either way.
        /// </summary>
        private void PopulateEntryNumber(Declaration declaration)
        {
            var response = GetSadAcceptanceResponse(declaration);

            if (!BusinessObjectFunctions.IsBusinessObjectNull(response))
            {
                ENO = string.Format(CultureInfo.InvariantCulture, "{0}-{1}-{2}", response.EntryEpuNumber, response.EntryNumber, response.DateOfEntry);
            }

            // The count excludes "DEL" items and is padded to three digits, so 12 becomes "012".
            NumberOfItems = declaration.SadHeader.DeclarationItems.Where(
                declarationItem => declarationItem.TaricCommodityCode != "DEL").Count().ToString(CultureInfo.InvariantCulture).PadLeft(3, '0');
            // A missing total package count prints as an empty string rather than zero.
            TotalPackages = declaration.SadHeader.TotalPackages.HasValue ? declaration.SadHeader.TotalPackages.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
        }

        /// <summary>
        /// This also triggers the first acceptance-response lookup through GetMrn.
        /// </summary>
        private void PopulateReferences(Declaration declaration)
        {
            OfficeOfExit = declaration.SadHeader.OfficeOfExit.CustomsOfficeReference;
            MRN = GetMrn(declaration);
            TradersReference = declaration.SadHeader.TraderReference;
            // When a part number exists, UCR becomes "ucr /part"; otherwise it is the bare UCR,
            // which may be null.
            UCR = (!string.IsNullOrEmpty(declaration.SadHeader.DeclartionUcrPartNumber)) ? string.Format("{0} /{1}", declaration.SadHeader.DeclarationUcr, declaration.SadHeader.DeclartionUcrPartNumber) : declaration.SadHeader.DeclarationUcr;
            PopulateSealList(declaration);
        }

        /// <summary>
        /// Writes each seal as "[number] ", so the text ends with a space whenever there is at
        /// least one seal.
        /// </summary>
        private void PopulateSealList(Declaration declaration)
        {
            var stringBuilder = new StringBuilder();

            foreach (var seal in declaration.SadHeader.Seals)
            {
                stringBuilder.Append(string.Format(CultureInfo.InvariantCulture, "[{0}]", seal.SealNumber));
                stringBuilder.Append(" ");
            }

            SealNumbers = stringBuilder.ToString();
        }

        /// <summary>
        /// Takes the first response whose type matches ResponseTypeDataRow.ACC and returns its
        /// first acceptance response, or null when none match. Only a non-null result is cached, so
        /// a null result is looked up again on the next call.
        /// </summary>
        private SadAcceptanceResponse GetSadAcceptanceResponse(Declaration declaration)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(m_SadAcceptanceResponse))
            {
                m_SadAcceptanceResponse = declaration.SadHeader.SadResponses
                    .Where(sadResponse => sadResponse.TypeOfResponse == ResponseTypeDataRow.ACC(declaration.PersistenceManager))
                    .Select(sadResponse => sadResponse.SadAcceptanceResponses[0])
                    .DefaultIfEmpty(null)
                    .FirstOrDefault();
            }

            return m_SadAcceptanceResponse;
        }

        /// <summary>
        /// Returns an empty string rather than null when there is no acceptance response.
        /// </summary>
        private string GetMrn(Declaration declaration)
        {
            var response = GetSadAcceptanceResponse(declaration);

            if (!BusinessObjectFunctions.IsBusinessObjectNull(response))
            {
                return response.Mrn;
            }

            return string.Empty;
        }

        /// <summary>
        /// Splits the subdivision after its second character, so "AB12" gives "AB" and "12".
        /// </summary>
        private void PopulateSubDivision(Declaration declaration)
        {
            SubDivisionPrefix = declaration.SadHeader.SubDivision.SubDivision.Substring(0, 2);
            SubDivisionSuffix = declaration.SadHeader.SubDivision.SubDivision.Substring(2);
        }

        /// <summary>
        /// The declarant is always filled. With more than one kept item, only the consignor or
        /// consignee that is present is filled, and nothing is filled when both are absent or
        /// empty. With both present, or with a single item, both are filled below.
        /// </summary>
        private void PopulateParties(Declaration declaration)
        {
            var items = declaration.SadHeader.DeclarationItems
                .Where(x => string.IsNullOrEmpty(x.TaricCommodityCode) || !x.TaricCommodityCode.Equals("DEL", StringComparison.CurrentCulture))
                .ToList();

            // The declarant's TIN and address are read without a null check, so the declarant
            // party must exist.
            DeclarantTin = declaration.SadHeader.DeclarantParty.TradersIdentityNumber;
            DeclarantAddress = ExportReportPartyAddress.BuildWithoutTin(declaration.SadHeader.DeclarantParty);

            if (items.Count > 1)
            {
                if (declaration.SadHeader.ConsigneeParty == null || declaration.SadHeader.ConsigneeParty.IsEmpty())
                {
                    if (declaration.SadHeader.ConsignorParty == null || declaration.SadHeader.ConsignorParty.IsEmpty())
                    {
                        return;
                    }
                }

                if (declaration.SadHeader.ConsigneeParty == null || declaration.SadHeader.ConsigneeParty.IsEmpty())
                {
                    if (declaration.SadHeader.ConsignorParty != null && !declaration.SadHeader.ConsignorParty.IsEmpty())
                    {
                        ConsignorTin = declaration.SadHeader.ConsignorParty.TradersIdentityNumber;
                        ConsignorAddress = ExportReportPartyAddress.BuildWithoutTin(declaration.SadHeader.ConsignorParty);
                        return;
                    }
                }
                else if (declaration.SadHeader.ConsigneeParty != null && !declaration.SadHeader.ConsigneeParty.IsEmpty())
                {
                    if (declaration.SadHeader.ConsignorParty == null || declaration.SadHeader.ConsignorParty.IsEmpty())
                    {
                        ConsigneeTin = declaration.SadHeader.ConsigneeParty.TradersIdentityNumber;
                        ConsigneeAddress = ExportReportPartyAddress.BuildWithoutTin(declaration.SadHeader.ConsigneeParty);
                        return;
                    }
                }
            }

            // Reached with a single item, or with several items when both parties are present. The
            // TINs are guarded against null, but BuildWithoutTin is called with the party as it
            // is, even when it is null.
            if (declaration.SadHeader.ConsigneeParty != null)
            {
                ConsigneeTin = declaration.SadHeader.ConsigneeParty.TradersIdentityNumber;
            }
            ConsigneeAddress = ExportReportPartyAddress.BuildWithoutTin(declaration.SadHeader.ConsigneeParty);

            if (declaration.SadHeader.ConsignorParty != null)
            {
                ConsignorTin = declaration.SadHeader.ConsignorParty.TradersIdentityNumber;
            }
            ConsignorAddress = ExportReportPartyAddress.BuildWithoutTin(declaration.SadHeader.ConsignorParty);
        }
    }
}
