/*
 * Extends the generated SadAcceptanceResponse row with display strings, derived revenue figures
 * and factories for child records. Most properties turn a nullable time, amount or related lookup
 * into text and return String.Empty when the value or lookup is missing: dates become dd/MM/yyyy,
 * times become HH:mm and amounts get two decimals. RevenuePayable is overridden to fall back to
 * immediate plus deferred revenue, and both OtherRevenue and FormatedRevenuePayable read that
 * override. The AddNew methods create children through each child type's static Create(this) and
 * refuse to go past a fixed count. GetFormattedEntryReferenceWithDate builds a dated reference
 * and, when this row has no entry time, borrows one from the ACC responses under the same
 * SadHeader.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using FensaFen.Util;
using FensaFen.Persistence;
using System.Data;
using System.ComponentModel;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
/// <summary>
	/// BusinessObject generated for SadAcceptanceResponse table/view.
	/// </summary>
	[Serializable]
    public sealed class SadAcceptanceResponse :SadAcceptanceResponseDataRow
    {
        #region Construction
        private SadAcceptanceResponse() : this((DataRowBuilder) null)
        {
        }

        public SadAcceptanceResponse(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        
        #endregion
        
        #region Public Properties
        public string EntryReference
        {
            // Needs both parts to be non-empty. For example, EPU "120" and number "A1234" give
            // "120-A1234", while an empty EPU gives String.Empty.
            get { return (!string.IsNullOrEmpty(EntryEpuNumber) && !string.IsNullOrEmpty(EntryNumber)) == true? string.Format("{0}-{1}", EntryEpuNumber, EntryNumber) : String.Empty;}
        }

        public string DateOfEntry
        {
            // In a custom format string, "/" is replaced by the current culture's date separator,
            // so the output depends on the thread culture. The same holds for ":" in the HH:mm
            // (24-hour) properties below.
            get { return EntryTime.HasValue == true? EntryTime.Value.ToString("dd/MM/yyyy"): String.Empty; }
        }

        public string EntryAcceptanceDate
        {
            get { return AcceptanceTime.HasValue == true? AcceptanceTime.Value.ToString("dd/MM/yyyy") : String.Empty; }
        }

        public string EntryAcceptanceTime
        {
            get { return AcceptanceTime.HasValue == true? AcceptanceTime.Value.ToString("HH:mm") : String.Empty; }
        }

        public string TraderLatestPresentationDate
        {
            get { return LatestPresentationTime.HasValue == true? LatestPresentationTime.Value.ToString("dd/MM/yyyy") : String.Empty; }
        }

        public string TraderLatestPresentationTime
        {
            get { return LatestPresentationTime.HasValue == true? LatestPresentationTime.Value.ToString("HH:mm") : String.Empty; } 
        }

        public string GoodsArrivalDate
        {
            get { return ArrivalTime.HasValue == true? ArrivalTime.Value.ToString("dd/MM/yyyy") : String.Empty;}
        }

        public string GoodsArrivalTime
        {
            get { return ArrivalTime.HasValue == true? ArrivalTime.Value.ToString("HH:mm") : String.Empty;}
        }

        public string GoodsDepartureDate
        {
            get { return DepartureTime.HasValue == true? DepartureTime.Value.ToString("dd/MM/yyyy") : String.Empty;}
        }

        public string GoodsDepartureTime
        {
            get { return DepartureTime.HasValue ==true? DepartureTime.Value.ToString("HH:mm") : String.Empty; } 
        }

        public string RouteOfEntry
        {
            // Returns the code only when EntryRoute is a real object and its Code is non-empty; a
            // null business object and a blank code both give String.Empty.
            get { return (!BusinessObjectFunctions.IsBusinessObjectNull(EntryRoute) && !string.IsNullOrEmpty(EntryRoute.Code)) == true? EntryRoute.Code : String.Empty;}
        }

        public string Ics
        {
            get { return (!BusinessObjectFunctions.IsBusinessObjectNull(IcsCode) && !string.IsNullOrEmpty(IcsCode.Code)) == true? IcsCode.Code : String.Empty; }
        }

        public string StatusOfExportEntryCode
        {
            get { return (!BusinessObjectFunctions.IsBusinessObjectNull(StatusOfExportEntry) && !string.IsNullOrEmpty(StatusOfExportEntry.Code)) == true? StatusOfExportEntry.Code : String.Empty;}
        }

        public string FormatedDeferedRevenue
        {
            // The pattern always shows at least one integer digit and exactly two decimals, with
            // no grouping. For example, 1234.5 gives "1234.50" and 0.126 rounds to "0.13". The
            // decimal separator follows the current culture.
            get { return DeferedRevenue.HasValue == true? DeferedRevenue.Value.ToString("#########0.00") : String.Empty; }
        }

        public string FormatedImmediateRevenue
        {
            get { return ImmediateRevenue.HasValue == true? ImmediateRevenue.Value.ToString("#########0.00") : String.Empty; }
        }

        public string FormatedRevenuePayable
        {
            // Reads the overridden RevenuePayable, so a stored zero or null still prints the
            // immediate plus deferred sum.
            get { return RevenuePayable.HasValue==true? RevenuePayable.Value.ToString("#########0.00") : String.Empty; }
        }

        public string FormatedAirTransportCost
        {
            get { return AirTransportCost.HasValue == true? AirTransportCost.Value.ToString("#########0.00") : String.Empty; }
        }

        public string FormatedFreightCharge
        {
            get { return FreightCharge.HasValue == true? FreightCharge.Value.ToString("#########0.00") : String.Empty; }
        }

        public string FormatedInvoiceDiscount
        {
            get { return InvoiceDiscount.HasValue == true? InvoiceDiscount.Value.ToString("#########0.00") : String.Empty; }
        }

        public string FormatedInsurance
        {
            get { return Insurance.HasValue == true? Insurance.Value.ToString("#########0.00") : String.Empty; }
        }

        public string FormatedOtherCharges
        {
            get { return OtherCharges.HasValue == true? OtherCharges.Value.ToString("#########0.00") : String.Empty; }
        }

        public string FormatedVatAdjustment
        {
            get { return VatAdjustment.HasValue==true? VatAdjustment.Value.ToString("#########0.00") : String.Empty; }
        }

        public string FormatedInvoiceTotal
        {
            get { return InvoiceTotal.HasValue == true? InvoiceTotal.Value.ToString("#########0.00") : String.Empty; }
        }

        /// <summary>
        /// An in-memory property only; nothing here reads it from or writes it to a row column.
        /// </summary>
        public string PreviousIcsCode { get; set; }

        /// <summary>
        /// Gets the FAS rejection from all accounting rejections.
        /// </summary>
        /// <remarks>
        /// Assumes FAS is unique separately from other accounting rejections.
        /// </remarks>
        /// <returns>
        /// The accounting rejection whose attributes class is "Accounting Rejection Types"
        /// and whose value code is "FAS"
        /// </returns>
        public AccountingRejection FasAccountingRejection
        {
            // Filters the whole AccountingRejections collection on every access. It returns the
            // first FAS match, or null when there is none.
            get { return (this.AccountingRejections.Where(rejection => rejection.AccountingRejectionType == AccountingRejectionTypeDataRow.FAS(this.PersistenceManager))).FirstOrDefault(); }
        }

        /// <summary>
        /// Gets the Standing Security rejections from all accounting rejections.
        /// </summary>
        /// <returns>
        /// The collection of accounting rejections whose atributes class is "Accounting Rejection Types"
        /// and whose value code is "SSCTY"
        /// </returns>
        public IList<AccountingRejection> StandingSecurityRejections
        {
            // Copies the matches into a new List, so adding to or removing from the result does
            // not change AccountingRejections.
            get { return new List<AccountingRejection>(this.AccountingRejections.Where(rejection => rejection.AccountingRejectionType == AccountingRejectionTypeDataRow.SSCTY(this.PersistenceManager))); }
        }

        /// <summary>
        /// Gets the Deferment rejections from all accounting rejections.
        /// </summary>
        /// <returns>
        /// The collection of accounting rejections whose atributes class is "Accounting Rejection Types"
        /// and whose value code is "DAN"
        /// </returns>
        public IList<AccountingRejection> DefermentRejections
        {
            get { return new List<AccountingRejection>(this.AccountingRejections.Where(rejection => rejection.AccountingRejectionType == AccountingRejectionTypeDataRow.DAN(this.PersistenceManager)))  ; }
        }

        public string PreviousEntryRouteCode
        {
            get { return PreviousEntryRoute.IsNullEntity || String.IsNullOrEmpty(PreviousEntryRoute.Code) == true ? string.Empty : PreviousEntryRoute.Code; }
        }

        public string PermissionProgressedDate
        {
            get { return ProgressPermissionTime.HasValue == true? ProgressPermissionTime.Value.ToString("dd/MM/yyyy") : String.Empty; }
        }

        public string PermissionProgressedTime
        {
            get { return ProgressPermissionTime.HasValue == true? ProgressPermissionTime.Value.ToString("HH:mm") : String.Empty; }
        }

        public string IrcCode
        {
            // Unlike RouteOfEntry, this returns Code as stored, even when it is null or empty, as
            // long as the related entity is not the null entity.
            get { return this.InventoryReturnCode.IsNullEntity == false ? this.InventoryReturnCode.Code : string.Empty; }
        }

        public string IrcDescription
        {
            get { return this.InventoryReturnCode.IsNullEntity == false ? this.InventoryReturnCode.Description : String.Empty; }
        }
        public ReadOnlyEntityList<TaxlineResponse> TaxlineResponses
        {
            // Projects each link row to its TaxlineResponse and wraps the result in a fresh
            // read-only list on every access, so counting it walks the link collection each time.
            get { return new ReadOnlyEntityList<TaxlineResponse>(new EntityList<TaxlineResponse>(this.SadAcceptanceResponseTaxlineResponses.Select(x => x.TaxlineResponse))); }
        }

        public ReadOnlyEntityList<AmendmentResponse> AmendmentResponses
        {
            get { return new ReadOnlyEntityList<AmendmentResponse>(new EntityList<AmendmentResponse>(this.SadAcceptanceResponseAmendmentResponses.Select(x => x.AmendmentResponse))); }
        }

        public decimal OtherRevenue
        {
            get
            {
                // Uses the overridden RevenuePayable. For example, payable 100, duty 30 and VAT 20
                // give 50; a missing duty or VAT counts as zero. A null or zero result from
                // RevenuePayable gives 0.00. The value can go negative when duty plus VAT exceed
                // the payable amount.
                return this.RevenuePayable == null || this.RevenuePayable == decimal.Zero ? 0.00m : this.RevenuePayable.Value - (CustomsDutyPayable == null ? decimal.Zero : CustomsDutyPayable.Value) - (VatPayable == null ? decimal.Zero : VatPayable.Value);
            }
        }

        public override decimal? RevenuePayable
        {
            get
            {
                // A stored zero is treated like a missing value. For example, stored 0, immediate
                // 40 and deferred null give 40. Because the setter writes base as is, setting 0
                // can read back as that sum.
                if (base.RevenuePayable == null || base.RevenuePayable == decimal.Zero)
                {
                    return (ImmediateRevenue == null ? decimal.Zero : ImmediateRevenue.Value) +
                           (this.DeferedRevenue == null ? decimal.Zero : this.DeferedRevenue.Value);
                }
                else
                {

                    return base.RevenuePayable;
                }
            }
            set { base.RevenuePayable = value; }
        }

        #endregion
        #region Factory
        /// <summary>
        /// Creates the child in the header's persistence manager, then links it to that header
        /// through SadResponse.
        /// </summary>
        internal static SadAcceptanceResponse Create(SadResponse relatedHeader)
        {
            var child = Create(relatedHeader.PersistenceManager);
            child.SadResponse = relatedHeader;
            return child;
        }

        internal static SadAcceptanceResponse Create(PersistenceManager manager)
        {
           return Create<SadAcceptanceResponse>(manager);
        }
        #endregion
        
         #region Methods
         public ItemResponse AddNewItemResponse(byte itemNumber)
         {
             // The query is lazy and runs again for Count and for ToList. When exactly one
             // response already has this number, that response is returned and nothing is created.
             var existingItemResponse = this.ItemResponses.Where(itemReponse => itemReponse.ItemNumber == itemNumber);
             if (existingItemResponse.Count() == 1)
             {
                 return existingItemResponse.ToList()[0];
             }
             else
             {
                 // The check runs before creating, so this method adds items only while fewer than
                 // 99 exist; the 100th attempt throws.
                 if (this.ItemResponses.Count == 99)
                 {
                     throw new InvalidOperationException("Exceeded maximum number of items");
                 }
                 // The item number is assigned after Create(this) has built the child for this
                 // response.
                 var itemResponse = ItemResponse.Create(this);
                 itemResponse.ItemNumber = itemNumber;
                 return itemResponse;
             }
         }

         public TaxlineResponse AddNewTaxlineResponse()
         {
             // Counts through TaxlineResponses, which rebuilds its list from the link rows; the
             // cap is 99, as for items.
             if (this.TaxlineResponses.Count == 99)
             {
                 throw new InvalidOperationException("Exceeded maximum number of items");
             } 
             var taxlineResponse = TaxlineResponse.Create(this);
             return taxlineResponse;
         }

         public AccountingRejection AddNewAccountingRejection()
         {
             // No count limit applies to accounting rejections.
             var accountingRejection = AccountingRejection.Create(this);
             return accountingRejection;
         }

         public ItemAmendment AddNewItemAmendment()
         {
             // The cap here is 196, unlike the 99 used for items, tax lines and amendment
             // responses.
             if (this.ItemAmendments.Count == 196)
             {
                 throw new InvalidOperationException("Exceeded maximum number of items");
             }
             var itemAmendment = ItemAmendment.Create(this);
             return itemAmendment;
         }

         public AmendmentResponse AddNewAmendmentResponse()
         {
             if (this.AmendmentResponses.Count == 99)
             {
                 throw new InvalidOperationException("Exceeded maximum number of items");
             } 
             var amendmentResponse = AmendmentResponse.Create(this);
             return amendmentResponse;
         }

         public string GetFormattedEntryReferenceWithDate()
         {
             // The reference requires both the EPU and the entry number; without both there is no
             // dated reference.
             if (string.IsNullOrEmpty(this.EntryEpuNumber) || string.IsNullOrEmpty(this.EntryNumber))
             {
                 return string.Empty;
             }
             else
             {
                 // Falls back in order: this row's EntryTime, then the first EntryTime found on
                 // ACC responses of the same header, then the first AcceptanceTime found there.
                 // Both lookups return DateTime.MinValue when nothing matches, and that value is
                 // tested as "not found".
                 DateTime entryTime = this.EntryTime == null ? this.LookupRelatedEntryTime() : this.EntryTime.Value;

                 if (entryTime == DateTime.MinValue)
                 {
                     entryTime = this.LookupRelatedAcceptanceTime();
                 }
                 if (entryTime == DateTime.MinValue)
                 {
                     return string.Empty;
                 }
                 else
                 {
                     // An EPU longer than three characters is cut to its first three and not
                     // trimmed; a shorter one is trimmed. For example, EPU "1234" and number " 567
                     // " give "123-567-" followed by the date.
                     return string.Format("{0}-{1}-{2}", 
                         this.EntryEpuNumber.Length > 3 ? EntryEpuNumber.Substring(0, 3) : this.EntryEpuNumber.Trim(), 
                         this.EntryNumber.Trim(), 
                         entryTime.ToString("dd/MM/yyyy"));
                 }
             }
         }

         private DateTime LookupRelatedAcceptanceTime()
         {
             // Walks up to the SadHeader and keeps only responses whose ResponseType equals the
             // ACC type's ID. It flattens their acceptance responses, which can include this row,
             // and takes the first one with an AcceptanceTime. The result is default(DateTime)
             // when none has one.
             return (from response in this.SadResponse.SadHeader.SadResponses.Where(response => response.ResponseType == ResponseTypeDataRow.ACC(PersistenceManager).ResponseTypeID)
                     from acceptanceResponse in response.SadAcceptanceResponses
                     select new {response, acceptanceResponse})
                    .Where(c => c.acceptanceResponse.AcceptanceTime.HasValue)
                    .Select(c => c.acceptanceResponse.AcceptanceTime.Value)
                    .FirstOrDefault();
         }

         private DateTime LookupRelatedEntryTime()
         {
             // Same walk as the acceptance lookup, but it takes the first EntryTime instead.
             return (from response in this.SadResponse.SadHeader.SadResponses.Where(response => response.ResponseType == ResponseTypeDataRow.ACC(PersistenceManager).ResponseTypeID)
                     from acceptanceResponse in response.SadAcceptanceResponses
                     select new { response, acceptanceResponse })
                    .Where(c => c.acceptanceResponse.EntryTime.HasValue)
                    .Select(c => c.acceptanceResponse.EntryTime.Value)
                    .FirstOrDefault();
         }
         #endregion
     }
}
