/*
 * Fills one DeclarationHeaderTags set from a Declaration's SAD header and its first item, then
 * hands that set to the text renderer. SetReportTags drives the flow: it clears three entry
 * fields, loads them from the last accepted response, and then runs the party, header, item and
 * declarant steps, which all write into that same tag set. Free-text boxes are built as
 * newline-terminated entries whose newlines become ", ", and UpdateRepeatingTags cuts the result
 * into fixed-width numbered tags. Tax lines become fixed-column rows, and UpdateDocumentStore
 * skips saving once the declaration has the Submitted status.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Reporting.Common;
using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.Reporting.Reports.C21
{
	/// <summary>
	/// Per-run state lives in instance fields, so each SetReportTags call overwrites whatever a
	/// previous call on the same instance left behind.
	/// </summary>
	[Serializable]
	public class C21Report : XtraTextReportBase<Declaration>
	{
        /// <summary>
        /// These three fields carry the last accepted response's values from
        /// GetAcceptanceResponseValues to SetHeaderTags. They are cleared at the start of every
        /// SetReportTags run.
        /// </summary>
        private string m_EntryProcessingUnit;
        private string m_EntryNumber;
        private string m_EntryDateOfEntry;

        /// <summary>
        /// Returns the SAD header entity from within the declaration.
        /// </summary>
        protected SadHeader SadHeader
        {
            get { return Declaration.SadHeader; }
        }

        /// <summary>
        /// Set to the local clock time at the start of each SetReportTags run.
        /// </summary>
        protected DateTime ReportDateTime { get; private set; }

	    protected Declaration Declaration
	    {
	        get { return ReportBusinessObjectType; }
	    }

        public override bool DeleteOldRecords
        {
            get { return true; }
        }

        /// <summary>
        /// Appends the UCR part number in brackets when one exists. For example, a base name N with
        /// part number 3 gives "N (3)"; with no part number the base name is returned unchanged.
        /// </summary>
        public override string Name
        {
            get
            {
                return
                    !string.IsNullOrEmpty(Declaration.SadHeader.DeclartionUcrPartNumber)
                        ? base.Name + string.Format(CultureInfo.InvariantCulture, " ({0})", Declaration.SadHeader.DeclartionUcrPartNumber)
                        : base.Name;
            }
        }

	    /// <summary>
	    /// The order matters here. The entry fields must be loaded before SetDeclarationHeaderTags,
	    /// because SetHeaderTags copies them into the tags. The tags object is only attached to the
	    /// renderer after every step has written to it.
	    /// </summary>
	    protected override void SetReportTags()
		{
		    ReportDateTime = DateTime.Now;

		    // Clearing first means a value from an earlier run can't leak into this one if loading
		    // the response fails partway.
		    ResetFieldValues();

		    var headerTags = new DeclarationHeaderTags();
            GetAcceptanceResponseValues();
            SetDeclarationHeaderTags(headerTags);

            TextReportRenderer.Tags = headerTags;

			// Key ties the rendered report to the declaration's ID, and LinkUri gives the fixed
			// route for this report type.
			LinkUri = @"\declaration\c21";
            Key = SadHeader.DeclarationID;
		}

        private void ResetFieldValues()
	    {
	        m_EntryProcessingUnit = string.Empty;
            m_EntryNumber = string.Empty;
            m_EntryDateOfEntry = string.Empty;
	    }

        /// <summary>
        /// Reads the entry EPU, entry number and date of entry from the SAD header's last accepted
        /// response. These become the EntryProcessingUnit, EntryNumber and DateOfEntry tags.
        /// </summary>
        private void GetAcceptanceResponseValues()
	    {
	        var lastResponse = ((Declaration) this.ReportBusinessObjectType).SadHeader.GetLastAcceptedResponse();

	        m_EntryProcessingUnit = lastResponse.EntryEpuNumber;
            m_EntryNumber = lastResponse.EntryNumber;
            m_EntryDateOfEntry = lastResponse.DateOfEntry;
	    }

	    /// <summary>
	    /// Fills the consignor, consignee and declarant boxes first, then the header, the first
	    /// item, and the declarant signature details. Each step writes its own tag names, so they
	    /// don't overwrite one another.
	    /// </summary>
	    private void SetDeclarationHeaderTags(DeclarationHeaderTags headerTags)
        {
            SetBox02PartyTags(headerTags);
            SetBox08PartyTags(headerTags);
            SetBox14PartyTags(headerTags);
            SetHeaderTags(headerTags);
            SetItem1Tags(headerTags);
            SetDeclarationDeclarantDetails(headerTags);
        }

	    /// <summary>
	    /// Fills the place-and-date, representative, enterprise and phone tags from the user who
	    /// last modified the declaration. If there is no modifier ID, or the user can't be found,
	    /// these tags are simply left unset.
	    /// </summary>
	    private void SetDeclarationDeclarantDetails(DeclarationHeaderTags headerTags)
	    {
	        if (!Declaration.ModifiedBy.HasValue || Declaration.ModifiedBy.Value == Guid.Empty)
	            return;

	        //look up the declarant
            var userQuery = UserQueries.GetUserByUserId(Declaration.ModifiedBy.Value);
            var user = PersistenceManager.GetEntity<User>(userQuery);

	        if (user.IsBusinessObjectNull())
	            return;

	        // A site name over 21 characters is cut to its first 21 characters without trimming. A
	        // shorter one is trimmed. The result is then joined to the date with a single space.
	        string sitename = user.Site.SiteName.Length > 21 ? user.Site.SiteName.Substring(0, 21) : user.Site.SiteName.Trim();
            // Uses the fixed day/month/year pattern with the invariant culture, so the output
            // doesn't depend on the server's locale. With no modified date, only the site name and
            // a trailing space remain.
            string modifiedDateText = Declaration.ModifiedOn.HasValue ? Declaration.ModifiedOn.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : string.Empty;
            headerTags.PlaceAndDate = string.Format(CultureInfo.InvariantCulture, "{0} {1}", sitename, modifiedDateText);
            headerTags.RepresentativeName = user.FullName;
            headerTags.EnterpriseName = user.Site.Organisation.OrganisationName;
            headerTags.SitePhone = user.Site.Phone;
	    }

	    /// <summary>
	    /// Box 44 takes 17 rows of 84 characters, which is 1428 characters in all. Text longer than
	    /// 1428 is cut to its first 1427 characters, so the last row holds 83 characters plus one
	    /// pad space. Text of exactly 1428 characters fills every row.
	    /// </summary>
	    private void SetHeaderBox44Tags(DeclarationHeaderTags headerTags)
	    {
	        string box44Text = GetBox44Text(SadHeader.DeclarationItems[0]);

	        if (box44Text.Length > (84 * 17))
	        {
	            UpdateRepeatingTags(box44Text.Substring(0, 84*17 - 1), 84, headerTags, "Item1Box44Line", 17);
	        }
            else
	        {
                UpdateRepeatingTags(box44Text, 84, headerTags, "Item1Box44Line", 17);
	        }
	    }

        /// <summary>
        /// Only the first declaration item is rendered. The free-text boxes come first, then the
        /// commodity, procedure and previous-document tags, and finally the eight tax-line tags.
        /// </summary>
        private void SetItem1Tags(DeclarationHeaderTags headerTags)
        {
            var item = SadHeader.DeclarationItems[0];

            SetHeaderBox31Tags(headerTags);
            SetHeaderBox44Tags(headerTags);

            headerTags.Item1CommodityCode = item.TaricCommodityCode;
            headerTags.Item1Cpc = item.CustomsProcedureCode;

            // Null when the item has no previous documents. In that case the three
            // previous-document tags are left unset.
            var document = GetFirstPreviousDocument(item);

            if (!document.IsBusinessObjectNull())
            {
                headerTags.Item1FirstPrevDocClass = document.PreviousDocumentClass.Code;
                headerTags.Item1FirstPrevDocType = document.PreviousDocumentType.Code;
                headerTags.Item1FirstPrevDocReference = document.Reference;
            }

            SetItemTaxLines(headerTags, item, "Item1TaxLine");
        }

	    /// <summary>
	    /// The length test uses 88 × 5 = 440, and the slicing uses 11 rows of 40, which is also 440
	    /// characters. Worked example: a 500-character text is cut to 439 characters, giving 10
	    /// full rows of 40 and an 11th row of 39 characters padded to 40.
	    /// </summary>
	    private void SetHeaderBox31Tags(DeclarationHeaderTags headerTags)
        {
            string box31Text = GetBox31Text(SadHeader.DeclarationItems[0]);

            if (box31Text.Length > (88 * 5))
            {
                UpdateRepeatingTags(box31Text.Substring(0, 88 * 5 - 1), 40, headerTags, "Item1Box31Line", 11);
            }
            else
            {
                UpdateRepeatingTags(box31Text, 40, headerTags, "Item1Box31Line", 11);
            }
        }

        /// <summary>
        /// Copies the entry values that were loaded earlier, plus the header's scalar fields and
        /// the two deferment prefix/number pairs.
        /// </summary>
        private void SetHeaderTags(DeclarationHeaderTags headerTags)
        {
            headerTags.SubDivision = SadHeader.SubDivision.SubDivision;
            headerTags.EntryProcessingUnit = m_EntryProcessingUnit;
            headerTags.EntryNumber = m_EntryNumber;
            headerTags.DateOfEntry = m_EntryDateOfEntry;
            headerTags.TotalPackages = SadHeader.TotalPackages;
            headerTags.TradersOwnReference = SadHeader.TraderReference;
            headerTags.RepresentationType = SadHeader.Representation.Value;

            if (!SadHeader.GoodsLocation.IsBusinessObjectNull())
            {
                // Joins the location country ISO code, the location code and the shed location
                // with no separators. Worked example: "GB" + "ABC" + "123" gives "GBABC123". The
                // tag stays unset when there is no goods location.
                headerTags.LocationOfGoods = SadHeader.GoodsLocation.UnLocation.Country.IsoCode +
                                             SadHeader.GoodsLocation.Code +
                                             SadHeader.GoodsLocationShed.ShedLocation;
            }

            headerTags.Item1FirstDanPrefix = SadHeader.FirstDanPrefix.Value;
            headerTags.Item1FirstDanNumber = SadHeader.FirstDefermentNumber;
            headerTags.Item1SecondDanPrefix = SadHeader.SecondDanPrefix.Value;
            headerTags.Item1SecondDanNumber = SadHeader.SecondDefermentNumber;
        }

        /// <summary>
        /// The declarant party goes to box 14. Street, city and postcode are upper-cased, and a
        /// null or empty value is written as null rather than an empty string. Boxes 08 and 02
        /// below follow the same rule for the consignee and the consignor.
        /// </summary>
        private void SetBox14PartyTags(DeclarationHeaderTags headerTags)
        {
            headerTags.Box14PartyTid = SadHeader.DeclarantParty.TradersIdentityNumber;
            headerTags.Box14PartyName = SadHeader.DeclarantParty.Name;
            headerTags.Box14PartyStreet = string.IsNullOrEmpty(SadHeader.DeclarantParty.Street) ? null : SadHeader.DeclarantParty.Street.ToUpper();
            headerTags.Box14PartyCity = string.IsNullOrEmpty(SadHeader.DeclarantParty.City) ? null : SadHeader.DeclarantParty.City.ToUpper();
            headerTags.Box14PostCode = string.IsNullOrEmpty(SadHeader.DeclarantParty.PostCode) ? null : SadHeader.DeclarantParty.PostCode.ToUpper();
            headerTags.Box14CountryCode = SadHeader.DeclarantParty.Country.IsoCode;
        }

        private void SetBox08PartyTags(DeclarationHeaderTags headerTags)
        {
            headerTags.Box08PartyTid = SadHeader.ConsigneeParty.TradersIdentityNumber;
            headerTags.Box08PartyName = SadHeader.ConsigneeParty.Name;
            headerTags.Box08PartyStreet = string.IsNullOrEmpty(SadHeader.ConsigneeParty.Street) ? null : SadHeader.ConsigneeParty.Street.ToUpper();
            headerTags.Box08PartyCity = string.IsNullOrEmpty(SadHeader.ConsigneeParty.City) ? null : SadHeader.ConsigneeParty.City.ToUpper();
            headerTags.Box08PostCode = string.IsNullOrEmpty(SadHeader.ConsigneeParty.PostCode) ? null : SadHeader.ConsigneeParty.PostCode.ToUpper();
            headerTags.Box08CountryCode = SadHeader.ConsigneeParty.Country.IsoCode;
        }

        private void SetBox02PartyTags(DeclarationHeaderTags headerTags)
        {
            headerTags.Box02PartyTid = SadHeader.ConsignorParty.TradersIdentityNumber;
            headerTags.Box02PartyName = SadHeader.ConsignorParty.Name;
            headerTags.Box02PartyStreet = string.IsNullOrEmpty(SadHeader.ConsignorParty.Street) ? null : SadHeader.ConsignorParty.Street.ToUpper();
            headerTags.Box02PartyCity = string.IsNullOrEmpty(SadHeader.ConsignorParty.City) ? null : SadHeader.ConsignorParty.City.ToUpper();
            headerTags.Box02PostCode = string.IsNullOrEmpty(SadHeader.ConsignorParty.PostCode) ? null : SadHeader.ConsignorParty.PostCode.ToUpper();
            headerTags.Box02CountryCode = SadHeader.ConsignorParty.Country.IsoCode;
        }

        /// <summary>
        /// Adds header-level entries in a fixed order: DUCR, MUCR, GCON, RCON, warehouse,
        /// supervising office, header AI statements, then produced documents. Each entry ends with
        /// a newline, which GetBox44Text later turns into ", ".
        /// </summary>
        private void AppendHeaderSpecificBox44Data(StringBuilder box44Text)
        {
            if (DoesTrimmedStringHaveValue(SadHeader.DeclarationUcr))
            {
                var declarationUcr = SadHeader.DeclarationUcr.Trim();

                box44Text.Append("DUCR=");
                // A UCR part number is added after " /". For example, UCR "X1" with part "2" gives
                // "DUCR=X1 /2".
                box44Text.Append(
                    !string.IsNullOrEmpty(SadHeader.DeclartionUcrPartNumber) ?
                    string.Format("{0} /{1}", declarationUcr, SadHeader.DeclartionUcrPartNumber)
                    : declarationUcr);
                box44Text.Append(Environment.NewLine);
            }

            if (DoesTrimmedStringHaveValue(SadHeader.MasterUcr))
            {
                box44Text.Append("MUCR=");
                box44Text.Append(SadHeader.MasterUcr.Trim());
                box44Text.Append(Environment.NewLine);
            }

            if (DoesTrimmedStringHaveValue(SadHeader.GovernmentContractorEori))
            {
                box44Text.Append("GCON=");
                box44Text.Append(SadHeader.GovernmentContractorEori.Trim());
                box44Text.Append(Environment.NewLine);
            }

            if (DoesTrimmedStringHaveValue(SadHeader.RegisteredConsigneeEori))
            {
                box44Text.Append("RCON=");
                box44Text.Append(SadHeader.RegisteredConsigneeEori.Trim());
                box44Text.Append(Environment.NewLine);
            }

            AddPremisesPartyDetail(box44Text, "WHSE=", SadHeader.PremisesParty);
            AddSupervisingOfficeDetail(box44Text, "SPOF=", SadHeader.QuasalixSupervisingOffice);
            AddAiStatementDetail(box44Text, "HAIS:", SadHeader.AIStatements);
            AddProducedDocumentDetail(box44Text, SadHeader.Documents);
        }

        /// <summary>
        /// Writes exactly eight tags, named identifier1 to identifier8. Slot n holds tax line n-1
        /// when it exists, and otherwise a single space. Worked example: with 3 tax lines, slots
        /// 1–3 get formatted rows and slots 4–8 get " ". Any tax lines beyond the eighth are not
        /// shown.
        /// </summary>
        private static void SetItemTaxLines(IDictionary<string, object> tagDictionary, DeclarationItem item, string identifier)
        {
            var totalTaxLines = item.Taxlines.Count + 1;

            for (var index = 1; index < 9; index++)
            {
                if (index >= totalTaxLines)
                {
                    tagDictionary[identifier + index] = " ";
                    continue;
                }

                var taxLine = item.Taxlines[index-1];

                tagDictionary[identifier + index] = GetTaxLineText(taxLine);
            }
        }

        /// <summary>
        /// Cuts text into rows of maxLineLength characters under the keys tagPrefix1 to
        /// tagPrefix{maxRows}. Worked example with 100 characters, width 40 and 11 rows: row 1
        /// takes characters 0–39, row 2 takes 40–79, and row 3 takes 80–99 padded to 40. Rows 4–11
        /// become " ". Text beyond maxRows × maxLineLength is dropped.
        /// </summary>
        private static void UpdateRepeatingTags(string text,
            int maxLineLength,
            IDictionary<string, object> headerTags,
            string tagPrefix,
            int maxRows)
        {
            var charIndex = 0;
            var paddingOnly = false;

            for (int index = 0; index < maxRows; index++)
            {
                if (paddingOnly)
                {
                    headerTags[tagPrefix + (index + 1)] = " ";
                    continue;
                }

                // When the remaining text fills a whole row, it is copied without padding. Once a
                // short or empty remainder has been padded, every later row is marked as padding
                // only.
                if (text.Length >= (charIndex + maxLineLength))
                {
                    headerTags[tagPrefix + (index + 1)] = new string(
                        text.ToCharArray(charIndex, maxLineLength));
                }
                else
                {
                    // Empty text, or a length that is an exact multiple of the width, reaches this
                    // branch with no characters left. That row then becomes all spaces.
                    headerTags[tagPrefix + (index + 1)] = new string(
                        text.ToCharArray(charIndex, text.Length - charIndex)).PadRight(maxLineLength, ' ');
                    paddingOnly = true;
                }

                charIndex += maxLineLength;
            }
        }

        private static PreviousDocument GetFirstPreviousDocument(DeclarationItem item)
        {
            return item.PreviousDocuments.Count < 1 ? null : item.PreviousDocuments[0];
        }

        /// <summary>
        /// Builds box 31 as the trimmed goods description and a space, then one "CTR=" entry per
        /// container and one "PKG=" entry per package. Worked example: "BOLTS", container C1, and 2
        /// packages of kind CT marked M give "BOLTS CTR=C1, PKG=2xCT M, ", keeping the trailing
        /// separator.
        /// </summary>
        private static string GetBox31Text(DeclarationItem item)
        {
            var text = new StringBuilder();

            if (DoesTrimmedStringHaveValue(item.GoodsDescription))
            {
                text.Append(item.GoodsDescription.Trim());
                text.Append(" ");
            }

            foreach (var container in item.Containers)
            {
                text.Append("CTR=");
                text.Append(container.Number);
                text.Append(Environment.NewLine);
            }

            foreach (var package in item.Packages)
            {
                text.Append("PKG=");
                text.Append(package.NumberOfPackages);
                text.Append("x");
                text.Append(package.PackageKind.Code);
                text.Append(" ");
                text.Append(package.Marks);
                text.Append(Environment.NewLine);
            }

            // The newlines only mark where entries end. Replacing them keeps the text on one line
            // before it is cut into fixed-width rows.
            text.Replace(Environment.NewLine, ", ");
            return text.ToString();
        }

        /// <summary>
        /// Writes nothing unless the office exists and has a name. The identifier is followed
        /// directly by the upper-cased name, then by street, city, postcode and country ISO code,
        /// each skipped when blank and each ending with a newline.
        /// </summary>
        private static void AddSupervisingOfficeDetail(StringBuilder stringBuilder, string identifier, QuasalixSupervisingOfficeParty spoff)
        {
            if (spoff.IsBusinessObjectNull() || string.IsNullOrEmpty(spoff.Name))
                return;

            stringBuilder.Append(identifier);

            if (DoesTrimmedStringHaveValue(spoff.Name))
            {
                stringBuilder.Append(spoff.Name.Trim().ToUpper());
                stringBuilder.Append(Environment.NewLine);
            }

            if (DoesTrimmedStringHaveValue(spoff.Street))
            {
                stringBuilder.Append(spoff.Street.Trim().ToUpper());
                stringBuilder.Append(Environment.NewLine);
            }

            if (DoesTrimmedStringHaveValue(spoff.City))
            {
                stringBuilder.Append(spoff.City.Trim().ToUpper());
                stringBuilder.Append(Environment.NewLine);
            }

            if (DoesTrimmedStringHaveValue(spoff.PostCode))
            {
                stringBuilder.Append(spoff.PostCode.Trim().ToUpper());
                stringBuilder.Append(Environment.NewLine);
            }

            if (!spoff.Country.IsBusinessObjectNull())
            {
                stringBuilder.Append(spoff.Country.IsoCode.Trim());
                stringBuilder.Append(Environment.NewLine);
            }
        }

        /// <summary>
        /// Same layout as the supervising office, but it is gated on IsEmpty and starts with the
        /// trader identity number before the upper-cased name and address lines.
        /// </summary>
        private static void AddPremisesPartyDetail(StringBuilder stringBuilder, string identifier, PremisesParty party)
        {
            if (party.IsEmpty())
                return;

            stringBuilder.Append(identifier);

            if (DoesTrimmedStringHaveValue(party.TradersIdentityNumber))
            {
                stringBuilder.Append(party.TradersIdentityNumber.Trim());
                stringBuilder.Append(Environment.NewLine);
            }

            if (DoesTrimmedStringHaveValue(party.Name))
            {
                stringBuilder.Append(party.Name.Trim().ToUpper());
                stringBuilder.Append(Environment.NewLine);
            }

            if (DoesTrimmedStringHaveValue(party.Street))
            {
                stringBuilder.Append(party.Street.Trim().ToUpper());
                stringBuilder.Append(Environment.NewLine);
            }

            if (DoesTrimmedStringHaveValue(party.City))
            {
                stringBuilder.Append(party.City.Trim().ToUpper());
                stringBuilder.Append(Environment.NewLine);
            }

            if (DoesTrimmedStringHaveValue(party.PostCode))
            {
                stringBuilder.Append(party.PostCode.Trim().ToUpper());
                stringBuilder.Append(Environment.NewLine);
            }

            if (!party.Country.IsBusinessObjectNull())
            {
                stringBuilder.Append(party.Country.IsoCode.Trim());
                stringBuilder.Append(Environment.NewLine);
            }
        }

        /// <summary>
        /// Each document becomes "CODE - [STATUS]", followed by its reference, part, quantity and
        /// reason. Each of these is added only if present and is preceded by a space.
        /// </summary>
        private static void AddProducedDocumentDetail(StringBuilder builder, IList<Document> documents)
        {
            foreach (var document in documents)
            {
                builder.Append(document.DocumentCode.Code.Trim());
                builder.Append(" - [");
                builder.Append(document.DocumentStatus.Code);
                builder.Append("]");

                if (DoesTrimmedStringHaveValue(document.Reference))
                {
                    builder.Append(" ");
                    builder.Append(document.Reference.Trim());
                }

                if (DoesTrimmedStringHaveValue(document.Part))
                {
                    builder.Append(" ");
                    builder.Append(document.Part.Trim());
                }

                if (document.Quantity != null)
                {
                    builder.Append(" ");
                    // Always three decimals with no group separator. For example, 12.5 gives
                    // "12.500".
                    builder.Append(document.Quantity.Value.ToString("0.000", CultureInfo.InvariantCulture));
                }

                if (DoesTrimmedStringHaveValue(document.Reason))
                {
                    builder.Append(" ");
                    builder.Append(document.Reason.Trim());
                }

                builder.Append(Environment.NewLine);
            }
        }

        /// <summary>
        /// Each statement adds the identifier and its code, then its trimmed text on a separate
        /// entry when the text isn't blank.
        /// </summary>
        private static void AddAiStatementDetail(StringBuilder builder, string identifier, IList<AIStatement> statements)
        {
            foreach (var statement in statements)
            {
                builder.Append(identifier);
                builder.Append(statement.AIStatementCode.Code);
                builder.Append(Environment.NewLine);

                if (DoesTrimmedStringHaveValue(statement.Text))
                {
                    builder.Append(statement.Text.Trim());
                    builder.Append(Environment.NewLine);
                }
            }
        }

        /// <summary>
        /// Lays out a row as: tax type (3), base (15), rate (3), override (3), amount (13) and
        /// payment method (1), separated by single spaces. That adds up to 43 characters. PadLeft
        /// never shortens a value, so longer codes or amounts push the columns right and make the
        /// row longer than 43.
        /// </summary>
        private static string GetTaxLineText(Taxline taxLine)
        {
            var line = new StringBuilder();

            line.Append(taxLine.TaxType.Code.PadLeft(3, ' '));
            line.Append(" ");

            // The base amount takes priority over the base quantity. When neither exists, the
            // column is left blank so the later columns stay aligned.
            if (taxLine.BaseAmount.HasValue)
            {
                // "n3" uses invariant group separators and three decimals. For example, 1234.5
                // gives "1,234.500", which is then right-aligned in the 15-character column.
                line.Append(taxLine.BaseAmount.Value.ToString("n3", CultureInfo.InvariantCulture).PadLeft(15, ' '));
            }
            else if (taxLine.BaseQuantity.HasValue)
            {
                line.Append(taxLine.BaseQuantity.Value.ToString("n3", CultureInfo.InvariantCulture).PadLeft(15, ' '));
            }
            else
            {
                line.Append(new string(' ', 15));
            }

            line.Append(" ");
            line.Append(taxLine.TaxRate.Code.PadLeft(3, ' '));
            line.Append(" ");
            line.Append(taxLine.TaxOverrideCode.Code.PadLeft(3, ' '));
            line.Append(" ");

            if (taxLine.Amount.HasValue)
            {
                line.Append(taxLine.Amount.Value.ToString("n3", CultureInfo.InvariantCulture).PadLeft(13, ' '));
            }
            else
            {
                line.Append(new string(' ', 13));
            }

            line.Append(" ");
            line.Append(taxLine.TaxPaymentMethod.Code.PadLeft(1, ' '));

            // make sure all lines are 43 chars long 
            return line.ToString().PadRight(43, ' ');
        }

        /// <summary>
        /// Header entries are added only when the given item's number is 1. Item-level entries
        /// follow: third quantity, supervising office with the "SPOFF=" label (not the header's
        /// "SPOF="), item AI statements, then documents.
        /// </summary>
        private string GetBox44Text(DeclarationItem item)
        {
            var text = new StringBuilder();

            if (item.ItemNumber == 1)
            {
                AppendHeaderSpecificBox44Data(text);
            }

            if (item.ThirdQuantity != null)
            {
                text.Append("3QTY=");
                text.Append(item.ThirdQuantity.Value);
                text.Append(Environment.NewLine);
            }

            AddSupervisingOfficeDetail(text, "SPOFF=", item.QuasalixSupervisingOffice);
            AddAiStatementDetail(text, "IAIS:", item.AIStatements);
            AddProducedDocumentDetail(text, item.Documents);
            
            // An entry list such as "MUCR=X" and "3QTY=5" becomes "MUCR=X, 3QTY=5, ", with a
            // trailing separator.
            text.Replace(Environment.NewLine, ", ");
            return text.ToString();
        }

        /// <summary>
        /// Returns false for null, empty, or whitespace-only strings.
        /// </summary>
        private static bool DoesTrimmedStringHaveValue(string testString)
        {
            if (string.IsNullOrEmpty(testString))
            {
                return false;
            }

            return !string.IsNullOrEmpty(testString.Trim());
        }

        /// <summary>
        /// Overridden to ensure submitted declarations are not saved to the document store
        /// </summary>
        /// <param name="documentStore"></param>
        public override void UpdateDocumentStore(IDocumentStore documentStore)
        {
            // The cast to object makes this a reference comparison. It matches only when the
            // declaration's status is the same instance that DeclarationStatus.Submitted returns
            // for this persistence manager.
            if ((object)Declaration.DeclarationStatus == (object)DeclarationStatus.Submitted(Declaration.PersistenceManager))
            {
                return; // declaration is submitted -> don't update the store
            }

            base.UpdateDocumentStore(documentStore);
        }
	}
}
