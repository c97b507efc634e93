/*
 * Builds the tag set for a text report that lists accounting rejections for an accepted
 * declaration, then hands it to the report renderer. SetReportTags creates a fresh tags object
 * with empty transaction lists. It then fills it in a fixed order: subclass-specific tags, header,
 * acceptance, consignment, one FAS rejection, and up to two security and two deferment rejections.
 * Each security or deferment rejection becomes its own string-keyed dictionary appended to a list
 * on the tags object. Mandatory values are passed through CheckMandatoryValue with their property
 * name and a length, and missing amounts are logged and blank-filled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Reporting.Reports.Properties;
using FensaFen.Util;

namespace CYRETIX.Sequoia.Reporting.Reports.EntryAccountingAdviceTextReport
{
    /// <summary>
    /// Base for entry accounting advice reports; subclasses supply only the extra tags through
    /// SetReportSpecificTags, while the shared sections are filled here.
    /// </summary>
    [Serializable]
    public abstract class EntryAccountingAdviceReportBase : DeclarationTextReportBase
    {
        /// <summary>
        /// Not serialized with the report, so after deserialization it stays null until
        /// SetReportTags runs again and rebuilds it.
        /// </summary>
        [NonSerialized] 
        private IEntryAccountingAdviceReportTags m_ReportTagsDictionary;

        /// <summary>
        /// Hook run first inside SetReportTags, after the tags object exists; implementations write
        /// straight into ReportTagsDictionary.
        /// </summary>
        protected abstract void SetReportSpecificTags();

        protected IEntryAccountingAdviceReportTags ReportTagsDictionary
        {
            get { return m_ReportTagsDictionary; }
            set { m_ReportTagsDictionary = value; }
        }

        /// <summary>
        /// Each call discards any previous tags object and rebuilds every tag from ResponseData and
        /// Declaration, so no rows from an earlier run carry over.
        /// </summary>
        protected override void SetReportTags()
        {
            base.SetReportTags();

            // Backslash-separated link made from the report name, e.g. a name "R" gives
            // "\declaration\R".
            LinkUri = @"\declaration\" + ReferenceData.ReportName;
            Key = Declaration.DeclarationID;

            // Both lists must exist before the Add methods run, because those methods append rows
            // without checking for null.
            ReportTagsDictionary = new EntryAccountingAdviceReportTags
                {
                    SecurityTransactions = new List<IDictionary<string, object>>(),
                    DefermentTransactions = new List<IDictionary<string, object>>()
                };

            // Set report specific tags before the transaction details to ensure that the detail tag dictionary objects are initiallised.
            SetReportSpecificTags();
            SetReportHeaderTags();
            SetEntryAcceptanceTags();
            SetConsignmentDetailTags();
            SetFasTransactionDetailTags();
            SetSecurityTransactionDetailTags();
            SetDefermentTransactionDetailTags();

            // Set after all other tags, so it is empty whatever the earlier steps did.
            ReportTagsDictionary.PrintReference = string.Empty;
            // The `as` cast gives the renderer null rather than throwing if the tags object does
            // not implement IDictionary<string, object>.
            TextReportRenderer.Tags = ReportTagsDictionary as IDictionary<string, object>;
        }

        private void SetReportHeaderTags()
        {
            ReportTagsDictionary.ReportTitle = ResponseData.ReportType.Name;
            ReportTagsDictionary.RepType = ReportSubType;
            // Invariant culture with "HH" gives a 24-hour time, e.g. 2:05 pm becomes "14:05" on
            // any machine locale.
            ReportTagsDictionary.ReportTime = ReportDateTime.ToString("HH:mm", CultureInfo.InvariantCulture);
            ReportTagsDictionary.ReportDate = ReportDateTime.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

            SetMandatoryHeaderTags();
        }

        private void SetMandatoryHeaderTags()
        {
            // The last argument to each CheckMandatoryValue call is a per-field length, such as 22
            // here for the formatted entry reference.
            ReportTagsDictionary.EntRef = CheckMandatoryValue(ResponseData.GetFormattedEntryReferenceWithDate(), "FormattedEntryReferenceWithDate", 22);
            ReportTagsDictionary.EntType = CheckMandatoryValue(Declaration.DeclarationTypeString, EntityPropertyDescriptors.Declaration.DeclarationTypeString.Name, 4);                       
            ReportTagsDictionary.EntVerNo = CheckMandatoryValue(ResponseData.EntryVersionNumber, EntityPropertyDescriptors.SadAcceptanceResponse.EntryVersionNumber.Name, 2);            
            ReportTagsDictionary.UserRef = CheckMandatoryValue(ResponseData.UserReference, EntityPropertyDescriptors.SadAcceptanceResponse.UserReference.Name, 12);
            ReportTagsDictionary.Roe = CheckMandatoryValue(ResponseData.RouteOfEntry, EntityPropertyDescriptors.SadAcceptanceResponse.RouteOfEntry.Name, 2);
            ReportTagsDictionary.GdsEpuNo = CheckMandatoryValue(ResponseData.EntryEpuNumber, EntityPropertyDescriptors.SadAcceptanceResponse.EntryEpuNumber.Name, 4);
            ReportTagsDictionary.Ics = CheckMandatoryValue(ResponseData.Ics, EntityPropertyDescriptors.SadAcceptanceResponse.Ics.Name, 2);
        }

        private void SetEntryAcceptanceTags()
        {
            ReportTagsDictionary.AcptncDtmDate = CheckMandatoryValue(ResponseData.EntryAcceptanceDate, EntityPropertyDescriptors.SadAcceptanceResponse.EntryAcceptanceDate.Name, 10);
            ReportTagsDictionary.AcptncDtmTime = CheckMandatoryValue(ResponseData.EntryAcceptanceTime, EntityPropertyDescriptors.SadAcceptanceResponse.EntryAcceptanceTime.Name, 5);
            ReportTagsDictionary.AcptncEpuNo = CheckMandatoryValue(ResponseData.AcceptanceEpuNumber, EntityPropertyDescriptors.SadAcceptanceResponse.AcceptanceEpuNumber.Name, 4);
            ReportTagsDictionary.DecltTid = CheckMandatoryValue(Declaration.DeclarantTradersIdentity, EntityPropertyDescriptors.Declaration.DeclarantTradersIdentity.Name, 18);
            // this assumes that there can only ever be a single declaration per submission DEL_DECLTN_PER_SUBMSN_1, which is valid for E5 & E9, but will not be valid for J8
            ReportTagsDictionary.SubmitTurn = CheckMandatoryValue(ResponseData.SubmittingTurn, EntityPropertyDescriptors.SadAcceptanceResponse.SubmittingTurn.Name, 12);
            // Unlike its neighbours, the trader reference is copied without a mandatory check.
            ReportTagsDictionary.TdrOwnRefEnt = Declaration.TraderReference;            
        }

        private void SetConsignmentDetailTags()
        {
            ReportTagsDictionary.DeclnUcr = CheckMandatoryValue(Declaration.SadHeader.DeclarationUcr, EntityPropertyDescriptors.SadHeader.DeclarationUcr.Name, 35);
            // The part number is optional: null becomes an empty string rather than being checked
            // or left null.
            ReportTagsDictionary.DeclnPartNo = Declaration.SadHeader.DeclartionUcrPartNumber ?? string.Empty;
            // These three values are copied as they are and may be null.
            ReportTagsDictionary.Mrn = ResponseData.Mrn;
            ReportTagsDictionary.MasterUcr = Declaration.SadHeader.MasterUcr;
            ReportTagsDictionary.InvySysId = ResponseData.InventorySystemIdentity;
        }
        
        private void SetFasTransactionDetailTags()
        {
            var fasRejection = ResponseData.FasAccountingRejection;
            // With no FAS rejection the FAS tags are never assigned, so they keep whatever the new
            // tags object holds.
            if (fasRejection.IsBusinessObjectNull())
            {
                return;
            }
            SetFasEpuTurnTag(fasRejection);
            ReportTagsDictionary.TaxAmtFas = GetAccountingRejectionAmount(fasRejection.Amount, EntityPropertyDescriptors.AccountingRejection.Amount.Name, 13);
            ReportTagsDictionary.FasRar = CheckMandatoryValue(fasRejection.Code, EntityPropertyDescriptors.AccountingRejection.Code.Name, 1);
            ReportTagsDictionary.FasRarDesc = CheckMandatoryValue(fasRejection.Description, EntityPropertyDescriptors.AccountingRejection.Description_.Name, 70);
        }

        private void SetFasEpuTurnTag(AccountingRejection fasRejection)
        {
            var fasEpu = CheckMandatoryValue(fasRejection.FasEpuNumber, EntityPropertyDescriptors.AccountingRejection.FasEpuNumber.Name, 3);
            var turn = CheckMandatoryValue(fasRejection.Turn, EntityPropertyDescriptors.AccountingRejection.Turn.Name, 12);
            // Joins the two checked values with a slash; an EPU value "120" and turn "X" give
            // "120/X".
            ReportTagsDictionary.FasEpuTurn = string.Format(CultureInfo.InvariantCulture, "{0}/{1}", fasEpu, turn);
        }        

        private void SetSecurityTransactionDetailTags()
        {
            // Zero rejections adds no rows. More than two throws before any row is added, so the
            // list ends with at most two entries.
            if (ResponseData.StandingSecurityRejections.Count == 0)
            {
                return;
            }
            if (ResponseData.StandingSecurityRejections.Count > 2)                   
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.MaximumXOfYAccountingRejections, 2, "Standing Security"));
            }
            foreach (var securityTransaction in ResponseData.StandingSecurityRejections)
            {
                AddSecurityTransaction(securityTransaction);
            }
        }

        private void AddSecurityTransaction(AccountingRejection securityTransaction)
        {
            // A null entry is skipped, so the row count can be lower than the rejection count.
            if (securityTransaction.IsBusinessObjectNull())
            {
                return;
            }

            // The keys are the tag names the renderer reads for each security row, so renaming one
            // breaks that column.
            IDictionary<string, object> tagList = new Dictionary<string, object>();

            tagList["SctyTurn"] = CheckMandatoryValue(securityTransaction.Turn, EntityPropertyDescriptors.AccountingRejection.Turn.Name, 12);
            tagList["SctyAmt"] = GetAccountingRejectionAmount(securityTransaction.Amount, EntityPropertyDescriptors.AccountingRejection.Amount.Name, 13);
            tagList["SsctyLdgdRef"] = CheckMandatoryValue(securityTransaction.SecurityReference, EntityPropertyDescriptors.AccountingRejection.SecurityReference.Name, 9);
            tagList["SsctyRar"] = CheckMandatoryValue(securityTransaction.Code, EntityPropertyDescriptors.AccountingRejection.Code.Name, 1);            
            tagList["SsctyRarDesc"] = CheckMandatoryValue(securityTransaction.Description, EntityPropertyDescriptors.AccountingRejection.Description_.Name, 70);

            ReportTagsDictionary.SecurityTransactions.Add(tagList);
        }

        private void SetDefermentTransactionDetailTags()
        {
            // Same limits as the security section: none adds nothing, and more than two throws
            // before anything is added.
            if (ResponseData.DefermentRejections.Count == 0)
            {
                return;
            }
            if (ResponseData.DefermentRejections.Count > 2)                   
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.MaximumXOfYAccountingRejections, 2, "Deferment"));
            }
            foreach (var defermentTransaction in ResponseData.DefermentRejections)
            {
                AddDefermentTransaction(defermentTransaction);
            }
        }

        private void AddDefermentTransaction(AccountingRejection defermentTransaction)
        {
            if (defermentTransaction.IsBusinessObjectNull())
            {
                return;
            }
            // A separate dictionary per deferment rejection; the keys are the tag names for that
            // row.
            IDictionary<string, object> tagList = new Dictionary<string, object>();

            tagList["DanPfx"] = CheckMandatoryValue(defermentTransaction.DefermentPrefix, EntityPropertyDescriptors.AccountingRejection.DefermentPrefix.Name, 1);
            tagList["TaxAmtDef"] = GetAccountingRejectionAmount(defermentTransaction.Amount, EntityPropertyDescriptors.AccountingRejection.Amount.Name, 13);
            tagList["Dan"] = CheckMandatoryValue(defermentTransaction.DefermentNumber, EntityPropertyDescriptors.AccountingRejection.DefermentNumber.Name, 8);
            tagList["DanRar"] = CheckMandatoryValue(defermentTransaction.Code, EntityPropertyDescriptors.AccountingRejection.Code.Name, 1);
            tagList["DanRarDesc"] = CheckMandatoryValue(defermentTransaction.Description, EntityPropertyDescriptors.AccountingRejection.Description_.Name, 70);

            ReportTagsDictionary.DefermentTransactions.Add(tagList);
        }

        /// <summary>
        /// A present amount is written with invariant culture and keeps its decimal scale, so
        /// 1234.50m gives "1234.50" and maxLength is unused. A missing amount logs the field name
        /// and returns maxLength spaces, e.g. 13 spaces for the callers here.
        /// </summary>
        private string GetAccountingRejectionAmount(decimal? amount, string fieldName, int maxLength)
        {
            if (amount.HasValue)
            {
                return amount.Value.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                LogErrorMessage(fieldName);
                return string.Empty.PadRight(maxLength);
            }
        }        
    }

    /// <summary>
    /// Report variant whose extra tags are the goods location, the total number of packages and,
    /// when present, the consignee party.
    /// </summary>
    [Serializable]
    public sealed class EntryAccountingAdviceReportE9 : EntryAccountingAdviceReportBase
    {
        protected override void SetReportSpecificTags()
        {
            // The goods location is copied without a mandatory check, while the package total goes
            // through one with length 7.
            ReportTagsDictionary.GdsLocnCode = ResponseData.GoodsLocationCode;
            ReportTagsDictionary.TotPkgs = CheckMandatoryValue(Declaration.TotalNumberOfPackages, EntityPropertyDescriptors.Declaration.TotalNumberOfPackages.Name, 7);
            // The party tags are set only for a non-empty consignee; otherwise PartyLabel,
            // PartyTid and PartyName stay unassigned on the new tags object.
            if (!Declaration.SadHeader.ConsigneeParty.IsEmpty())
            {
                AddConsigneePartyTags();
            }
        }

        private void AddConsigneePartyTags()
        {
            // The label is a fixed literal, so the report always calls the party "Consignee"; the
            // identity and name are copied without checks.
            ReportTagsDictionary.PartyLabel = "Consignee";
            ReportTagsDictionary.PartyTid = Declaration.SadHeader.ConsigneeParty.TradersIdentityNumber;
            ReportTagsDictionary.PartyName = Declaration.SadHeader.ConsigneeParty.Name;
        }
    }
}
