/*
 * Fills a denormalised declaration search row from one of two sources: a DynamicDeclarationFacade,
 * copied mostly by same-named property injection, or a Declaration entity graph walked through its
 * SAD header, acceptance summary and declaration items. For a Declaration, the update runs in a
 * fixed order: basic declaration fields first, then an early return for offline imports. Otherwise
 * it continues with header, acceptance and item mapping, then writing out the accumulated values,
 * then the air waybill or shipment references and finally the goods location. Multi-valued data
 * such as party EORIs, documents and commodity codes is gathered in a per-call
 * DeclarationSearchInformation accumulator, where each value is prefixed with '¶' and one closing
 * '¶' is added when the accumulator is written to the row's columns. Both paths derive
 * TotalRevenue the same way: a positive (facade) or non-zero (acceptance summary) revenue payable
 * wins, otherwise immediate plus deferred revenue is summed.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Denormalised table to provide search capabilities in declaration dashboard 
    /// </summary>
    [Serializable]
    public sealed class DeclarationSearch : DeclarationSearchDataRow, IDeclarationViewObject, IDeclarationSearchCommon
    {
        /// <summary>
        /// Prevent direct programmatic instantiation of this class.
        /// </summary>
        private DeclarationSearch()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the DeclarationSearch class using the specified DataRowBuilder.
        /// </summary>
        /// <remarks>
        /// Client code should never call this constructor. Instances of this type should be created using the static Create method.
        /// This constructor is required by FensaFen and must be publicly visible.
        /// </remarks>
        /// <param name="pRowBuilder">This DataRowBuilder instance is used by FensaFen to track
        /// all objects instantiated for a given type.</param>
        public DeclarationSearch(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        #region Properties
        //<summary>
        //Returns itself for interface implementation
        //</summary>
        public object Self
        {
            get { return this; }
        }

        /// <summary>
        /// Creates an instance of DeclarationSearch using the information
        /// from the provided DynamicDeclarationFacade
        /// </summary>
        /// <param name="dynamicDeclaration">Source of creation information</param>
        /// <param name="manager">Manager to inject</param>
        /// <returns>An instance of DeclarationSearch</returns>
        public static DeclarationSearch Create(DynamicDeclarationFacade dynamicDeclaration, PersistenceManager manager)
        {
            // The empty row is created and registered with the supplied manager before any field
            // is populated, so the update below writes into a row that already belongs to that
            // manager.
            var result = Create<DeclarationSearch>(manager);
            // All field values come from the facade; nothing is read from a Declaration entity on
            // this path.
            result.UpdateDeclarationSearch(dynamicDeclaration);
            return (result);
        }

        /// <summary>
        /// Updates the declaration search entity from the declaration facade
        /// </summary>
        /// <param name="facade">The declaration facade</param>
        public void UpdateDeclarationSearch(DynamicDeclarationFacade facade)
        {
            // InjectFrom copies the facade's properties that have a matching name and type onto
            // this row; the assignments below cover fields whose names differ, and because they
            // run after the injection they take precedence over anything it set.
            this.InjectFrom(facade);

            // Now fields with different names
            DeclarationID = facade.DeclarationId;
            // Only a present entry time is reduced to its date part, so a time in the afternoon
            // becomes midnight of the same day; when it is absent, DateOfEntry keeps whatever the
            // injection or an earlier update left.
            if (facade.DateOfEntry.HasValue)
            {
                DateOfEntry = facade.DateOfEntry.Value.Date;
            }
            MovementreferenceNumber = facade.MovementReferenceNumber;

            // financial fields
            SetFinancialValues(facade);
            // The status-modified time is taken from the facade's differently named property,
            // overwriting any earlier value even when the source is null.
            DeclarationStatusModified = facade.DeclarationStatusModifiedTime;
            // Ics is built as "code - description" only when both parts are non-empty; if either
            // is missing the column keeps its previous value.
            if (!string.IsNullOrEmpty(facade.IcsCode) && !string.IsNullOrEmpty(facade.IcsDescription))
            {
                Ics = string.Format("{0} - {1}", facade.IcsCode, facade.IcsDescription);
            }
        }

        /// <summary>
        /// Copies the facade's paid and payable amounts unconditionally, including nulls, then
        /// derives TotalRevenue and, when revenue payable is positive, TotalOther.
        /// </summary>
        private void SetFinancialValues(DynamicDeclarationFacade facade)
        {
            TotalDuty = facade.CustomsDutyPayable;
            TotalVat = facade.VatPayable;
            DutyPaid = facade.DutyPaid;
            VatPaid = facade.VatPaid;
            OtherRevenuePaid = facade.OtherRevenuePaid;
            RevenuePaid = facade.RevenuePaid;

            // Example: RevenuePayable 250 gives TotalRevenue 250 and TotalOther 250;
            // RevenuePayable 0 or null with ImmediateRevenue 120 and DeferredRevenue null gives
            // TotalRevenue 120 + 0 = 120 and leaves TotalOther unchanged.
            if (facade.RevenuePayable != null && facade.RevenuePayable.Value > 0)
            {
                TotalRevenue = facade.RevenuePayable;
                // TotalOther is only touched in this branch; the else branch below does not reset
                // it.
                SetTotalOther(facade);
            }
            else
            {
                // Null parts count as zero, so with both immediate and deferred revenue null the
                // total is 0 rather than null.
                TotalRevenue = (facade.ImmediateRevenue == null ? 0 : facade.ImmediateRevenue.Value) + (facade.DeferredRevenue == null ? 0 : facade.DeferredRevenue.Value);
            }
        }

        /// <summary>
        /// Sets TotalOther from revenue payable, clamped so a negative amount becomes 0 (for
        /// example -40 becomes 0); a null revenue payable leaves TotalOther untouched.
        /// </summary>
        private void SetTotalOther(DynamicDeclarationFacade acceptanceSummary)
        {
            if (acceptanceSummary.RevenuePayable == null)
            {
                return;
            }

            var totalOther = acceptanceSummary.RevenuePayable.Value;
            TotalOther = totalOther < 0 ? 0 : totalOther;
        }

        #endregion

        #region Create Methods

        /// <summary>
        /// Creates a new instance of the DeclarationSearch class and registers it with the specified PersistenceManager.
        /// This instance is initialized with all client-side default values.
        /// </summary>
        /// <param name="persMgr">The PersistenceManager.</param>
        /// <returns>A new instance of the DeclarationSearch class.</returns>
        public static DeclarationSearch Create(PersistenceManager persMgr)
        {
            // Returns a blank registered row holding only client defaults; callers must fill it
            // afterwards.
            return CreateDeclarationSearch(persMgr);
        }

        /// <summary>
        /// Updates Declaration Search table
        /// </summary>
        /// <param name="declaration">Declaration search row used for update</param>
        public void UpdateDeclarationSearch(Declaration declaration)
        {
            // A fresh accumulator for each call, so appended values from a previous update of this
            // row are never carried over.
            var searchInformation = new DeclarationSearchInformation();

            // Runs for every declaration type, offline imports included, so ID, type, status, job
            // reference, timestamps and the PVA flag are refreshed first.
            MapDeclarationData(declaration);

            // Offline imports take their entry data from the OfflineImport record and return here,
            // so none of the SAD header, acceptance, item, air waybill or goods location mapping
            // below runs for them.
            if (declaration.DeclarationType == DeclarationTypeDataRow.OLI(declaration.PersistenceManager))
            {
                MapOfflineImport(declaration);
                // The flag is set only on this branch; other declarations leave IsOffline as it
                // was.
                IsOffline = true;
                return;
            }

            // Header mapping goes before item mapping, so in every shared accumulator the header's
            // values come before any item's values.
            MapSadHeaderData(declaration.SadHeader, searchInformation);
            // Must run after header mapping and before the flush; it writes single-valued entry
            // and financial columns directly and does not use the accumulator.
            MapSadAcceptanceResponseData(declaration.SadHeader);
            MapDeclarationItemData(declaration.SadHeader, searchInformation);
            // Must come after both header and item mapping, because it closes and writes out the
            // accumulators; anything appended afterwards would never reach the row.
            SetDeclarationSearchInformationData(searchInformation);

            // Loads the transport mode entity used for air through the row's own manager, so it
            // can be compared with the header's border transport mode.
            var declarationAirTransportMode = this
                .PersistenceManager
                .GetEntity<TransportMode>(TransportModeQueries.GetDeclarationAirTransportMode());

            // Air imports derive Master, House and Split from the master UCR; every other
            // declaration copies Master and House from the job's shipment and leaves Split as it
            // was.
            if (declaration.SadHeader.BorderTransportMode == declarationAirTransportMode && declaration.DeclarationType.IsImport)
            {
                SetAirWayBillFieldsFromMucr(declaration.SadHeader);
            }
            else
            {
                SetMasterAndHouseFieldsFromShipment(declaration);
            }

            // Runs last and only for non-offline declarations, because it reads the SAD header.
            MapGoodsLocation(declaration);
        }

        #endregion

        #region Mapping Helper Methods

        /// <summary>
        /// Concatenates, with no separator, the goods location's country ISO code, its ChiefCode
        /// and the shed location; each part is skipped when its business object is null, so the
        /// result can be empty.
        /// </summary>
        private void MapGoodsLocation(Declaration declaration)
        {
            StringBuilder sb = new StringBuilder();
            if (!declaration.SadHeader.GoodsLocation.IsBusinessObjectNull())
            {
                sb.Append(declaration.SadHeader.GoodsLocation.UnLocation.Country.IsoCode);
                sb.Append(declaration.SadHeader.GoodsLocation.UnLocation.ChiefCode); 
            }
            if (!declaration.SadHeader.GoodsLocationShed.IsBusinessObjectNull())
            {
                sb.Append(declaration.SadHeader.GoodsLocationShed.ShedLocation);
            }
            // Always assigned, so a declaration without any goods location replaces an earlier
            // value with an empty string.
            GoodsLocation = sb.ToString();
        }

        /// <summary>
        /// The null-conditional chain yields null Master and House when the job header or its
        /// shipment reference is null, clearing earlier values.
        /// </summary>
        private void SetMasterAndHouseFieldsFromShipment(Declaration declaration)
        {
            Master = declaration.JobHeader?.Shipment?.Master;
            House = declaration.JobHeader?.Shipment?.House;
        }

        /// <summary>
        /// A null or empty master UCR returns early, leaving Master, House and Split unchanged;
        /// otherwise each format helper checks the length it needs, so a short UCR gives empty
        /// strings only for the parts it cannot supply.
        /// </summary>
        private void SetAirWayBillFieldsFromMucr(SadHeader sadHeader)
        {
            if (string.IsNullOrEmpty(sadHeader.MasterUcr))
            {
                return;
            }

            Master = FormatMasterAirWayBill(sadHeader.MasterUcr);
            House = FormatHouseAirWayBill(sadHeader.MasterUcr);

            Split = FormatSplitReference(sadHeader.MasterUcr);
        }

        /// <summary>
        /// Returns the last two characters when the UCR has at least 25 characters, else an empty
        /// string; for example a 27-character UCR yields the characters at positions 25 and 26.
        /// </summary>
        private string FormatSplitReference(string masterUcr)
        {
            if (masterUcr.Length < 25)
            {
                return string.Empty;
            }

            var sb = new StringBuilder();

            var start = masterUcr.Length - 2;
            sb.Append(masterUcr.Substring(start, 2));

            return sb.ToString();
        }

        /// <summary>
        /// Needs at least 23 characters because it reads the eight characters at positions 15 to
        /// 22; surrounding spaces are trimmed, so a padded value comes back shorter than eight
        /// characters.
        /// </summary>
        private string FormatHouseAirWayBill(string masterUcr)
        {
            if (masterUcr.Length < 23)
            {
                return string.Empty;
            }

            var sb = new StringBuilder();

            // 8 position number
            sb.Append(masterUcr.Substring(15, 8));

            return sb.ToString().Trim();
        }

        /// <summary>
        /// Needs at least 15 characters to read positions 4 to 14; the result is the three
        /// characters at positions 4 to 6, a hyphen, then the eight at positions 7 to 14, always 12
        /// characters long.
        /// </summary>
        private string FormatMasterAirWayBill(string masterUcr)
        {
            if (masterUcr.Length < 15)
            {
                return string.Empty;
            }

            var sb = new StringBuilder();

            // 3 digit prefix
            sb.Append(masterUcr.Substring(4, 3));

            // Hyphen
            sb.Append("-");

            // 8 digit number;
            sb.Append(masterUcr.Substring(7, 8));

            return sb.ToString();
        }

        /// <summary>
        /// Offline import values overwrite the entry columns; DeclarationType here replaces the
        /// code MapDeclarationData took from declaration.DeclarationType.
        /// </summary>
        private void MapOfflineImport(Declaration declaration)
        {
            DeclarationUcr = declaration.OfflineImport.DeclarationUcr;
            DeclarationUcrPartNumber = declaration.OfflineImport.DeclarationUcrPartNumber;
            AcceptanceDate = declaration.OfflineImport.AcceptanceTime;
            EntryEpu = declaration.OfflineImport.EntryEpuNumber;
            EntryNumber = declaration.OfflineImport.EntryNumber;
            DateOfEntry = declaration.OfflineImport.EntryTime;
            // The format "{0}{1}{0}" wraps the CPC in '¶' on both sides, so a code X is stored as
            // "¶X¶", the same bounded form a single accumulated value gets after the flush.
            CustomsProcedureCode = string.Format("{0}{1}{0}", '¶', declaration.OfflineImport.CpcCode);
            DeclarationType = declaration.OfflineImport.DeclarationType.Code;
        }

        /// <summary>
        /// Creates a new instance of the DeclarationSearch class and registers it with the specified PersistenceManager.
        /// This instance is initialized with values from the Declaration object
        /// </summary>
        /// <param name="declaration">Source of row creation and update</param>
        /// <param name="manager">Persistence manager</param>
        /// <returns>New instance of DeclarationSearch object</returns>
        public static DeclarationSearch Create(Declaration declaration, PersistenceManager manager)
        {
            // Uses the same creation helper as Create(PersistenceManager), then fills the row from
            // the declaration graph.
            var result = CreateDeclarationSearch(manager);
            result.UpdateDeclarationSearch(declaration);
            return result;
        }

        private void MapDeclarationData(Declaration declaration)
        {
            DeclarationID = declaration.DeclarationID;
            DeclarationType = declaration.DeclarationType.Code;
            IsImport = declaration.DeclarationType.IsImport;
            IsExport = declaration.DeclarationType.IsExport;
            // JobHeader may be a null business object; JobReference then becomes an empty string
            // instead of being read from it.
            JobReference = declaration.JobHeader.IsBusinessObjectNull() ? string.Empty : declaration.JobHeader.JobReference;
            DeclarationStatus = declaration.DeclarationStatus.Description;
            DeclarationStatusModified = declaration.DeclarationStatusModifiedTime;
            EntryStatus = declaration.StatusSummary;
            ModifiedOn = declaration.ModifiedOn;
            // TaxPointDate is taken from the declaration's acceptance time, separate from
            // AcceptanceDate, which the acceptance summary or offline import sets later.
            TaxPointDate = declaration.AcceptanceTime;
            // The null-conditional access passes null when the SAD header reference is null, and
            // SetPva turns a null item list into false.
            PvaUsed = SetPva(declaration.SadHeader?.DeclarationItems);
        }

        /// <summary>
        /// Returns true as soon as any item has a tax line whose payment method code is "G",
        /// compared case-insensitively; items with null or empty tax lines are skipped, and no
        /// match returns false.
        /// </summary>
        private bool SetPva(ReadOnlyEntityList<DeclarationItem> sadHeaderDeclarationItems)
        {
            if (sadHeaderDeclarationItems == null)
            {
                return false;
            }

            foreach (var declarationItem in sadHeaderDeclarationItems)
            {
                if (declarationItem.Taxlines == null || !declarationItem.Taxlines.Any())
                {
                    continue;
                }

                // The Where clause drops tax lines whose payment method or code is missing, so the
                // Equals call inside Any never runs on a null code.
                if (declarationItem.Taxlines.Where(taxLine => !string.IsNullOrEmpty(taxLine.TaxPaymentMethod?.Code)).Any(taxLine => taxLine.TaxPaymentMethod.Code.Equals("G", StringComparison.InvariantCultureIgnoreCase)))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Copies header scalars straight to columns and appends multi-valued header data to the
        /// shared accumulator; the accumulator is not written to the row here.
        /// </summary>
        private void MapSadHeaderData(SadHeader sadHeader, DeclarationSearchInformation searchInformation)
        {
            Badge = sadHeader.Badge.Role;
            TraderReference = sadHeader.TraderReference;
            DeclarationUcr = sadHeader.DeclarationUcr;
            DeclarationUcrPartNumber = sadHeader.DeclartionUcrPartNumber;
            MasterUcr = sadHeader.MasterUcr;
            FirstDefermentNumber = sadHeader.FirstDefermentNumber;
            SecondDefermentNumber = sadHeader.SecondDefermentNumber;
            BorderTransportMode = sadHeader.BorderTransportMode.ToString();
            WarehouseID = sadHeader.PremisesParty.TradersIdentityNumber;
            if (!sadHeader.Representation.IsBusinessObjectNull())
            {
                // int.Parse throws if the representation value is not an integer string, which
                // stops the whole update at this point.
                Representation = int.Parse(sadHeader.Representation.Value);
            }
            // AirportOfLoadingCode is set only when the value build-up, its airport and the IATA
            // code all exist; otherwise it keeps its previous value.
            if (!sadHeader.ValueBuildup.IsBusinessObjectNull() && !sadHeader.ValueBuildup.AirportOfLoading.IsBusinessObjectNull()
                && !string.IsNullOrEmpty(sadHeader.ValueBuildup.AirportOfLoading.IataPortCode))
            {
                AirportOfLoadingCode = sadHeader.ValueBuildup.AirportOfLoading.IataPortCode;
            }
            CreatedOn = sadHeader.Declaration.CreatedOn;
            var manager = sadHeader.PersistenceManager;
            // Creator and modifier ids are turned into full names through user queries, so each
            // update issues up to two user lookups.
            CreatedBy = GetUserName(manager, sadHeader.Declaration.CreatedBy);
            ModifiedBy = GetUserName(manager, sadHeader.Declaration.ModifiedBy);

            if (!sadHeader.DestinationCountry.IsBusinessObjectNull() && !string.IsNullOrEmpty(sadHeader.DestinationCountry.IsoCode))
            {
                // Each value is prefixed with '¶'; the closing '¶' is added only when
                // SetDeclarationSearchInformationData writes the accumulator out.
                searchInformation.destinationCountryCode.Append('¶');
                searchInformation.destinationCountryCode.Append(sadHeader.DestinationCountry.IsoCode);
            }
            if (!sadHeader.DispatchCountry.IsBusinessObjectNull() && !string.IsNullOrEmpty(sadHeader.DispatchCountry.IsoCode))
            {
                searchInformation.dispatchCountryCode.Append('¶');
                searchInformation.dispatchCountryCode.Append(sadHeader.DispatchCountry.IsoCode);
            }

            // Declarant data goes to single columns rather than the accumulator, and each field is
            // set only when non-empty, so blank source values keep the previous contents.
            if (!sadHeader.DeclarantParty.IsBusinessObjectNull())
            {
                SetSadHeaderDeclarantInformation(sadHeader);
            }
            if (!sadHeader.ConsignorParty.IsBusinessObjectNull())
            {
                SetSadHeaderConsignorInformation(sadHeader, searchInformation);
            }
            if (!sadHeader.ConsigneeParty.IsBusinessObjectNull())
            {
                SetSadHeaderConsigneeInformation(sadHeader, searchInformation);
            }

            // Header documents and AI statements are appended before any item ones, because item
            // mapping runs after this method.
            foreach (var document in sadHeader.Documents)
            {
                SetSadHeaderDocumentInformation(searchInformation, document);
            }
            foreach (AIStatement aiStatement in sadHeader.AIStatements)
            {
                searchInformation.aiStatementCode.Append('¶');
                searchInformation.aiStatementCode.Append(aiStatement.AIStatementCode.Code);
            }
        }

        /// <summary>
        /// Returns an empty string for a null id or when the query finds no user, otherwise the
        /// user's full name.
        /// </summary>
        private static string GetUserName(PersistenceManager manager, Guid? userId)
        {
            if (userId == null)
            {
                return string.Empty;
            }

            var user = manager.GetEntity<User>(UserQueries.GetUserByUserId(userId.Value));
            if (user.IsBusinessObjectNull())
            {
                return string.Empty;
            }

            return user.FullName;
        }

        /// <summary>
        /// Appends the document code and reference when each is non-empty, then the document
        /// status; it matches SetDeclarationItemDocumentInformation line for line.
        /// </summary>
        private static void SetSadHeaderDocumentInformation(DeclarationSearchInformation searchInformation,
                                                            Document document)
        {
            if (!string.IsNullOrEmpty(document.DocumentCode.Code))
            {
                searchInformation.documentCode.Append('¶');
                searchInformation.documentCode.Append(document.DocumentCode.Code);
            }
            if (!string.IsNullOrEmpty(document.Reference))
            {
                searchInformation.documentReference.Append('¶');
                searchInformation.documentReference.Append(document.Reference);
            }

            SetDocumentStatusInformation(searchInformation, document.DocumentStatus);
        }

        private void SetSadHeaderDeclarantInformation(SadHeader sadHeader)
        {
            if (!string.IsNullOrEmpty(sadHeader.DeclarantParty.TraderIdentityNumber))
            {
                DeclarantEori = sadHeader.DeclarantParty.TraderIdentityNumber;
            }
            if (!string.IsNullOrEmpty(sadHeader.DeclarantParty.Name))
            {
                DeclarantName = sadHeader.DeclarantParty.Name;
            }
            if (!string.IsNullOrEmpty(sadHeader.DeclarantParty.Account.ShortCode))
            {
                DeclarantShortCode = sadHeader.DeclarantParty.Account.ShortCode;
            }
        }

        /// <summary>
        /// Appends the consignee's EORI, name and short code to the accumulator when non-empty, and
        /// also writes them unconditionally to the Header columns, so empty source values clear
        /// those columns.
        /// </summary>
        private void SetSadHeaderConsigneeInformation(SadHeader sadHeader,
                                                      DeclarationSearchInformation searchInformation)
        {
            if (!string.IsNullOrEmpty(sadHeader.ConsigneeParty.TraderIdentityNumber))
            {
                searchInformation.consigneeEori.Append('¶');
                searchInformation.consigneeEori.Append(sadHeader.ConsigneeParty.TraderIdentityNumber);
            }
            if (!string.IsNullOrEmpty(sadHeader.ConsigneeParty.Name))
            {
                searchInformation.consigneeName.Append('¶');
                searchInformation.consigneeName.Append(sadHeader.ConsigneeParty.Name);
            }
            if (!string.IsNullOrEmpty(sadHeader.ConsigneeParty.Account.ShortCode))
            {
                searchInformation.consigneeShortCode.Append('¶');
                searchInformation.consigneeShortCode.Append(sadHeader.ConsigneeParty.Account.ShortCode);
            }

            HeaderConsigneeEori = sadHeader.ConsigneeParty.TraderIdentityNumber;
            HeaderConsigneeName = sadHeader.ConsigneeParty.Name;
            HeaderConsigneeShortCode = sadHeader.ConsigneeParty.Account.ShortCode;
        }

        /// <summary>
        /// Mirrors the consignee method for the consignor: conditional appends to the accumulator,
        /// then unconditional writes to the Header consignor columns.
        /// </summary>
        private void SetSadHeaderConsignorInformation(SadHeader sadHeader,
                                                      DeclarationSearchInformation searchInformation)
        {
            if (!string.IsNullOrEmpty(sadHeader.ConsignorParty.TraderIdentityNumber))
            {
                searchInformation.consignorEori.Append('¶');
                searchInformation.consignorEori.Append(sadHeader.ConsignorParty.TraderIdentityNumber);
            }
            if (!string.IsNullOrEmpty(sadHeader.ConsignorParty.Name))
            {
                searchInformation.consignorName.Append('¶');
                searchInformation.consignorName.Append(sadHeader.ConsignorParty.Name);
            }
            if (!string.IsNullOrEmpty(sadHeader.ConsignorParty.Account.ShortCode))
            {
                searchInformation.consignorShortCode.Append('¶');
                searchInformation.consignorShortCode.Append(sadHeader.ConsignorParty.Account.ShortCode);
            }

            HeaderConsignorEori = sadHeader.ConsignorParty.TraderIdentityNumber;
            HeaderConsignorName = sadHeader.ConsignorParty.Name;
            HeaderConsignorShortCode = sadHeader.ConsignorParty.Account.ShortCode;
        }

        private void MapSadAcceptanceResponseData(SadHeader sadHeader)
        {
            // Acceptance data exists only once the declaration has an acceptance summary; without
            // one, the entry and financial columns keep their previous values.
            AcceptanceSummary acceptanceSummary = sadHeader.AcceptanceSummary;
            if (!acceptanceSummary.IsBusinessObjectNull())
            {
                SetSadAcceptanceResponseData(acceptanceSummary);
            }
        }

        private void SetSadAcceptanceResponseData(AcceptanceSummary acceptanceSummary)
        {
            AcceptanceDate = acceptanceSummary.AcceptanceTime;
            EntryEpu = acceptanceSummary.EntryEpuNumber;
            EntryNumber = acceptanceSummary.EntryNumber;
            DateOfEntry = acceptanceSummary.EntryTime;
            // The MRN is written here only when an acceptance summary exists; the facade path sets
            // the same column from MovementReferenceNumber.
            MovementreferenceNumber = acceptanceSummary.Mrn;
            Route = acceptanceSummary.Route.Code;
            StatusOfExportEntry = acceptanceSummary.StatusOfExportEntry.Code;
            // Unlike the facade path, Ics is always rebuilt here, even when the code or
            // description is empty, which gives at least " - ".
            Ics = acceptanceSummary.IcsCode.Code + " - " + acceptanceSummary.IcsCode.Description;
            SetSadAcceptanceResponseFinancialInformation(acceptanceSummary);
        }

        /// <summary>
        /// Each paid and payable amount overwrites its column only when non-null, so missing
        /// amounts keep their earlier values.
        /// </summary>
        private void SetSadAcceptanceResponseFinancialInformation(AcceptanceSummary acceptanceSummary)
        {
            if (acceptanceSummary.DutyPaid != null)
            {
                DutyPaid = acceptanceSummary.DutyPaid.Value;
            }
            if (acceptanceSummary.VatPaid != null)
            {
                VatPaid = acceptanceSummary.VatPaid;
            }
            if (acceptanceSummary.OtherRevenuePaid != null)
            {
                OtherRevenuePaid = acceptanceSummary.OtherRevenuePaid;
            }
            if (acceptanceSummary.RevenuePaid != null)
            {
                RevenuePaid = acceptanceSummary.RevenuePaid;
            }
            if (acceptanceSummary.CustomsDutyPayable != null)
            {
                TotalDuty = acceptanceSummary.CustomsDutyPayable.Value;
            }
            if (acceptanceSummary.VatPayable != null)
            {
                TotalVat = acceptanceSummary.VatPayable.Value;
            }
            // Any non-zero revenue payable, negatives included, becomes TotalRevenue; -30 gives
            // TotalRevenue -30 and, through the clamp in SetTotalOther, TotalOther 0. Zero or null
            // falls back to immediate plus deferred revenue with nulls counted as 0.
            if (acceptanceSummary.RevenuePayable != null && acceptanceSummary.RevenuePayable.Value != 0)
            {
                TotalRevenue = acceptanceSummary.RevenuePayable.Value;
                SetTotalOther(acceptanceSummary);
            }
            else
            {
                TotalRevenue = (acceptanceSummary.ImmediateRevenue == null ? 0 : acceptanceSummary.ImmediateRevenue.Value) + (acceptanceSummary.DeferedRevenue == null ? 0 : acceptanceSummary.DeferedRevenue.Value);
            }
        }

        /// <summary>
        /// Same clamp as the facade overload: null leaves TotalOther unchanged, negatives become 0
        /// and positive amounts are copied as they are.
        /// </summary>
        private void SetTotalOther(AcceptanceSummary acceptanceSummary)
        {
            if (acceptanceSummary.RevenuePayable == null)
            {
                return;
            }

            var totalOther = acceptanceSummary.RevenuePayable.Value;
            TotalOther = totalOther < 0 ? 0 : totalOther;
        }

        /// <summary>
        /// Walks every declaration item and appends its parties, documents, AI statements, previous
        /// documents, commodity code, CPC, containers, countries, preference code, description and
        /// origin to the shared accumulator; nothing reaches the row until the flush.
        /// </summary>
        private static void MapDeclarationItemData(SadHeader sadHeader, DeclarationSearchInformation searchInformation)
        {
            foreach (var declarationItem in sadHeader.DeclarationItems)
            {
                if (!declarationItem.ConsignorParty.IsBusinessObjectNull())
                {
                    SetDeclarationItemConsignorInformation(searchInformation, declarationItem);
                }
                if (!declarationItem.ConsigneeParty.IsBusinessObjectNull())
                {
                    SetDeclarationItemConsigneeInformation(searchInformation, declarationItem);
                }
                foreach (Document document in declarationItem.Documents)
                {
                    SetDeclarationItemDocumentInformation(searchInformation, document);
                }
                // AI statement codes are appended without an emptiness check, unlike most fields
                // in this loop.
                foreach (AIStatement aiStatement in declarationItem.AIStatements)
                {
                    searchInformation.aiStatementCode.Append('¶');
                    searchInformation.aiStatementCode.Append(aiStatement.AIStatementCode.Code);
                }
                // Previous document references are also appended without an emptiness check, so an
                // empty reference still adds a '¶'.
                foreach (PreviousDocument previousDocumet in declarationItem.PreviousDocuments)
                {
                    searchInformation.previousDocumentReference.Append('¶');
                    searchInformation.previousDocumentReference.Append(previousDocumet.Reference);
                }
                if (!string.IsNullOrEmpty(declarationItem.TaricCommodityCode))
                {
                    searchInformation.commodityCode.Append('¶');
                    searchInformation.commodityCode.Append(declarationItem.TaricCommodityCode);
                }
                if (!string.IsNullOrEmpty(declarationItem.CustomsProcedureCode))
                {
                    searchInformation.cpc.Append('¶');
                    searchInformation.cpc.Append(declarationItem.CustomsProcedureCode);
                }
                // Containers that are null business objects or have no number are skipped.
                foreach (Container container in declarationItem.Containers)
                {
                    if (!container.IsBusinessObjectNull() && !string.IsNullOrEmpty(container.Number))
                    {
                        searchInformation.containerNo.Append('¶');
                        searchInformation.containerNo.Append(container.Number);
                    }
                }
                // Item dispatch and destination countries land in the same builders as the
                // header's, after the header value, so one declaration can store several codes per
                // column.
                if (!declarationItem.DispatchCountry.IsBusinessObjectNull() && !string.IsNullOrEmpty(declarationItem.DispatchCountry.IsoCode))
                {
                    searchInformation.dispatchCountryCode.Append('¶');
                    searchInformation.dispatchCountryCode.Append(declarationItem.DispatchCountry.IsoCode);
                }
                if (!declarationItem.DestinationCountry.IsBusinessObjectNull() && !string.IsNullOrEmpty(declarationItem.DestinationCountry.IsoCode))
                {
                    searchInformation.destinationCountryCode.Append('¶');
                    searchInformation.destinationCountryCode.Append(declarationItem.DestinationCountry.IsoCode);
                }
                if (!declarationItem.PreferenceCode.IsBusinessObjectNull() && !string.IsNullOrEmpty(declarationItem.PreferenceCode.Code))
                {
                    searchInformation.preferenceCode.Append('¶');
                    searchInformation.preferenceCode.Append(declarationItem.PreferenceCode.Code);
                }
                if (!string.IsNullOrEmpty(declarationItem.GoodsDescription))
                {
                    searchInformation.itemDescription.Append('¶');
                    searchInformation.itemDescription.Append(declarationItem.GoodsDescription);
                }
                if (!declarationItem.OriginCountry.IsBusinessObjectNull() && !string.IsNullOrEmpty(declarationItem.OriginCountry.IsoCode))
                {
                    searchInformation.countryOfOriginCode.Append('¶');
                    searchInformation.countryOfOriginCode.Append(declarationItem.OriginCountry.IsoCode);
                }
            }
        }

        private static void SetDeclarationItemDocumentInformation(DeclarationSearchInformation searchInformation,
                                                                         Document document)
        {
            if (!string.IsNullOrEmpty(document.DocumentCode.Code))
            {
                searchInformation.documentCode.Append('¶');
                searchInformation.documentCode.Append(document.DocumentCode.Code);
            }
            if (!string.IsNullOrEmpty(document.Reference))
            {
                searchInformation.documentReference.Append('¶');
                searchInformation.documentReference.Append(document.Reference);
            }

            SetDocumentStatusInformation(searchInformation, document.DocumentStatus);
        }

        /// <summary>
        /// Adds the status code only when the status is not a null business object and its code is
        /// non-empty.
        /// </summary>
        private static void SetDocumentStatusInformation(DeclarationSearchInformation searchInformation,
                                                                DocumentStatus documentStatus)
        {
            if (!documentStatus.IsBusinessObjectNull() && !string.IsNullOrEmpty(documentStatus.Code))
            {
                searchInformation.documentStatus.Append('¶');
                searchInformation.documentStatus.Append(documentStatus.Code);
            }
        }

        /// <summary>
        /// Item consignee data is only accumulated; unlike the header version, no Header consignee
        /// columns are written.
        /// </summary>
        private static void SetDeclarationItemConsigneeInformation(DeclarationSearchInformation searchInformation,
                                                                          DeclarationItem declarationItem)
        {
            if (!string.IsNullOrEmpty(declarationItem.ConsigneeParty.TraderIdentityNumber))
            {
                searchInformation.consigneeEori.Append('¶');
                searchInformation.consigneeEori.Append(declarationItem.ConsigneeParty.TraderIdentityNumber);
            }
            if (!string.IsNullOrEmpty(declarationItem.ConsigneeParty.Name))
            {
                searchInformation.consigneeName.Append('¶');
                searchInformation.consigneeName.Append(declarationItem.ConsigneeParty.Name);
            }
            if (!string.IsNullOrEmpty(declarationItem.ConsigneeParty.Account.ShortCode))
            {
                searchInformation.consigneeShortCode.Append('¶');
                searchInformation.consigneeShortCode.Append(declarationItem.ConsigneeParty.Account.ShortCode);
            }
        }

        /// <summary>
        /// Item consignor data is only accumulated, each field only when non-empty.
        /// </summary>
        private static void SetDeclarationItemConsignorInformation(DeclarationSearchInformation searchInformation,
                                                                          DeclarationItem declarationItem)
        {
            if (!string.IsNullOrEmpty(declarationItem.ConsignorParty.TraderIdentityNumber))
            {
                searchInformation.consignorEori.Append('¶');
                searchInformation.consignorEori.Append(declarationItem.ConsignorParty.TraderIdentityNumber);
            }

            if (!string.IsNullOrEmpty(declarationItem.ConsignorParty.Name))
            {
                searchInformation.consignorName.Append('¶');
                searchInformation.consignorName.Append(declarationItem.ConsignorParty.Name);
            }
            if (!string.IsNullOrEmpty(declarationItem.ConsignorParty.Account.ShortCode))
            {
                searchInformation.consignorShortCode.Append('¶');
                searchInformation.consignorShortCode.Append(declarationItem.ConsignorParty.Account.ShortCode);
            }
        }

        /// <summary>
        /// Closes each non-empty accumulator with a trailing '¶' and writes it to its column;
        /// consignor EORIs A then B are accumulated as "¶A¶B" and stored as "¶A¶B¶". Empty
        /// accumulators leave their column unchanged instead of clearing it.
        /// </summary>
        private void SetDeclarationSearchInformationData(DeclarationSearchInformation searchInformation)
        {
            if (searchInformation.consignorEori.Length > 0)
            {
                ConsignorEori = searchInformation.consignorEori.Append('¶').ToString();
            }
            if (searchInformation.consignorName.Length > 0)
            {
                ConsignorName = searchInformation.consignorName.Append('¶').ToString();
            }
            if (searchInformation.consignorShortCode.Length > 0)
            {
                ConsignorShortCode = searchInformation.consignorShortCode.Append('¶').ToString();
            }
            if (searchInformation.consigneeEori.Length > 0)
            {
                ConsigneeEori = searchInformation.consigneeEori.Append('¶').ToString();
            }
            if (searchInformation.consigneeName.Length > 0)
            {
                ConsigneeName = searchInformation.consigneeName.Append('¶').ToString();
            }
            if (searchInformation.consigneeShortCode.Length > 0)
            {
                ConsigneeShortCode = searchInformation.consigneeShortCode.Append('¶').ToString();
            }
            if (searchInformation.documentCode.Length > 0)
            {
                DocumentCode = searchInformation.documentCode.Append('¶').ToString();
            }
            if (searchInformation.documentReference.Length > 0)
            {
                DocumentReference = searchInformation.documentReference.Append('¶').ToString();
            }
            if (searchInformation.aiStatementCode.Length > 0)
            {
                AiStatementCode = searchInformation.aiStatementCode.Append('¶').ToString();
            }
            if (searchInformation.previousDocumentReference.Length > 0)
            {
                PreviousDocumentReference = searchInformation.previousDocumentReference.Append('¶').ToString();
            }
            if (searchInformation.commodityCode.Length > 0)
            {
                CommodityCode = searchInformation.commodityCode.Append('¶').ToString();
            }
            if (searchInformation.cpc.Length > 0)
            {
                // The CPC column is written here from the item CPCs, in the same "¶…¶" form
                // MapOfflineImport builds for offline imports.
                CustomsProcedureCode = searchInformation.cpc.Append('¶').ToString();
            }
            if (searchInformation.containerNo.Length > 0)
            {
                ContainerNo = searchInformation.containerNo.Append('¶').ToString();
            }
            if (searchInformation.dispatchCountryCode.Length > 0)
            {
                DispatchCountryCode = searchInformation.dispatchCountryCode.Append('¶').ToString();
            }
            if (searchInformation.destinationCountryCode.Length > 0)
            {
                DestinationCountryCode = searchInformation.destinationCountryCode.Append('¶').ToString();
            }
            if (searchInformation.documentStatus.Length > 0)
            {
                DocumentStatus = searchInformation.documentStatus.Append('¶').ToString();
            }
            if (searchInformation.preferenceCode.Length > 0)
            {
                PreferenceCode = searchInformation.preferenceCode.Append('¶').ToString();
            }
            if (searchInformation.itemDescription.Length > 0)
            {
                ItemDescription = searchInformation.itemDescription.Append('¶').ToString();
            }
            if (searchInformation.countryOfOriginCode.Length > 0)
            {
                CountryOfOriginCode = searchInformation.countryOfOriginCode.Append('¶').ToString();
            }
        }

        /// <summary>
        /// Shared by Create(PersistenceManager) and Create(Declaration, PersistenceManager) to
        /// obtain a new row registered with the given manager.
        /// </summary>
        private static DeclarationSearch CreateDeclarationSearch(PersistenceManager persMgr)
        {
            return Create<DeclarationSearch>(persMgr);
        }

        /// <summary>
        /// Loads the Declaration whose ID this row stores through the row's own PersistenceManager,
        /// so it depends on DeclarationID having been populated by one of the update methods.
        /// </summary>
        public Declaration GetDeclarationFromViewObject()
        {
            var declarationEntity =
                this
                    .PersistenceManager
                    .GetEntity<Declaration>(DeclarationQueries.GetDeclarationById(DeclarationID));
            return declarationEntity;
        }

        /// <summary>
        /// A per-update accumulator with one StringBuilder for each multi-valued search column;
        /// header and item mapping append '¶'-prefixed values to it, and
        /// SetDeclarationSearchInformationData writes it out.
        /// </summary>
        private class DeclarationSearchInformation
        {
            public StringBuilder consignorEori { get; private set; }
            public StringBuilder consignorName { get; private set; }
            public StringBuilder consignorShortCode { get; private set; }
            public StringBuilder consigneeEori { get; private set; }
            public StringBuilder consigneeName { get; private set; }
            public StringBuilder consigneeShortCode { get; private set; }
            public StringBuilder documentCode { get; private set; }
            public StringBuilder documentReference { get; private set; }
            public StringBuilder aiStatementCode { get; private set; }
            public StringBuilder previousDocumentReference { get; private set; }
            public StringBuilder commodityCode { get; private set; }
            public StringBuilder cpc { get; private set; }
            public StringBuilder containerNo { get; private set; }
            public StringBuilder dispatchCountryCode { get; private set; }
            public StringBuilder destinationCountryCode { get; private set; }
            public StringBuilder documentStatus { get; private set; }
            public StringBuilder preferenceCode { get; private set; }
            public StringBuilder itemDescription { get; private set; }
            public StringBuilder countryOfOriginCode { get; private set; }

            /// <summary>
            /// Every builder starts empty, which is what the Length &gt; 0 checks in the flush rely
            /// on to tell a column with no values from one with values.
            /// </summary>
            public DeclarationSearchInformation()
            {
                consignorEori = new StringBuilder();
                consignorName = new StringBuilder();
                consignorShortCode = new StringBuilder();
                consigneeEori = new StringBuilder();
                consigneeName = new StringBuilder();
                consigneeShortCode = new StringBuilder();
                documentCode = new StringBuilder();
                documentReference = new StringBuilder();
                aiStatementCode = new StringBuilder();
                previousDocumentReference = new StringBuilder();
                commodityCode = new StringBuilder();
                cpc = new StringBuilder();
                containerNo = new StringBuilder();
                dispatchCountryCode = new StringBuilder();
                destinationCountryCode = new StringBuilder();
                documentStatus = new StringBuilder();
                preferenceCode = new StringBuilder();
                itemDescription = new StringBuilder();
                countryOfOriginCode = new StringBuilder();
            }
        }

        #endregion
    }
}
