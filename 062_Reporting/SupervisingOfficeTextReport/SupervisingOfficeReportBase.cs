/*
 * Fills a tag object with header, entry acceptance, consignment, authorised premises and
 * supervising office values taken from the declaration and its acceptance response, then hands it
 * to the text renderer. SetReportTags drives the process: it runs the base tags, creates a fresh
 * tag object, lets the subclass add its own tags, fills the shared sections in a fixed order, and
 * finally sets the key, link and renderer tags. Mandatory fields pass through CheckMandatoryValue
 * with a field name and a per-field number. The premises and supervising office sections are
 * skipped when the response has no warehousing data.
 */
using System.Globalization;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Reporting.Reports.SupervisingOfficeTextReport
{
    [System.Serializable]
    public abstract class SupervisingOfficeReportBase : DeclarationTextReportBase
    {
        /// <summary>
        /// Not serialized; SetReportTags builds a new object on each run rather than relying on a
        /// stored one.
        /// </summary>
        [System.NonSerialized]
        private ISupervisingOfficeReportTags m_ReportTagsDictionary;

        /// <summary>
        /// Subclass hook, called after the tag object exists and before the shared sections, so any
        /// tag it sets that a shared section also writes is overwritten.
        /// </summary>
        protected abstract void SetReportSpecificTags();

        protected ISupervisingOfficeReportTags ReportTagsDictionary
        {
            get { return m_ReportTagsDictionary; }
            set { m_ReportTagsDictionary = value; }
        }

        #region - Override -

        protected override void SetReportTags()
        {
            base.SetReportTags();
            // A new object on every call, so no tags from an earlier run carry over.
            ReportTagsDictionary = new SupervisingOfficeReportTags();
            SetReportSpecificTags();
            SetReportHeaderTags();
            SetEntryAcceptanceTags();
            SetConsignmentDetailTags();
            SetAuthorisedPremisesDetailTags();
            SetSupervisingOfficeDetailTags();
            // Runs after every section, so any PrintReference set by the subclass ends up empty.
            ReportTagsDictionary.PrintReference = string.Empty;

            Key = Declaration.DeclarationID;

            // For example, a ReportName of "Abc" gives a link of "\declaration\Abc".
            LinkUri = @"\declaration\" + ReferenceData.ReportName;

            // Assigned last, so the renderer receives the tag set after every section has been
            // written.
            TextReportRenderer.Tags = ReportTagsDictionary as System.Collections.Generic.IDictionary<string, object>;
        }

        #endregion

        #region - TagBuilder Helper Functions -

        private void SetReportHeaderTags()
        {
            ReportTagsDictionary.ReportTitle = ResponseData.ReportType.Name;
            ReportTagsDictionary.RepType = ReportSubType;
            // Invariant culture fixes the output as a two-digit 24-hour hour and minute, whatever
            // the thread culture is.
            ReportTagsDictionary.ReportTime = ReportDateTime.ToString("HH:mm", CultureInfo.InvariantCulture);
            // Day, month and four-digit year, separated by slashes in every culture.
            ReportTagsDictionary.ReportDate = ReportDateTime.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            ReportTagsDictionary.UserRef = ResponseData.UserReference;
            SetMandatoryHeaderTags();
        }

        private void SetMandatoryHeaderTags()
        {
            // Each value is passed to CheckMandatoryValue with the name that identifies the field
            // and a per-field number, here 22.
            ReportTagsDictionary.EntRef = CheckMandatoryValue(ResponseData.GetFormattedEntryReferenceWithDate(), "FormattedEntryReferenceWithDate", 22);
            ReportTagsDictionary.EntType = CheckMandatoryValue(Declaration.DeclarationTypeString, EntityPropertyDescriptors.Declaration.DeclarationTypeString.Name, 4);
            ReportTagsDictionary.EntVerNo = CheckMandatoryValue(ResponseData.EntryVersionNumber, EntityPropertyDescriptors.SadAcceptanceResponse.EntryVersionNumber.Name, 2);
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
            ReportTagsDictionary.SubmitTurn = CheckMandatoryValue(ResponseData.SubmittingTurn, EntityPropertyDescriptors.SadAcceptanceResponse.SubmittingTurn.Name, 12);
            // Copied directly, without the mandatory check applied to the other tags in this
            // method.
            ReportTagsDictionary.TdrOwnRefEnt = Declaration.TraderReference;
        }

        private void SetConsignmentDetailTags()
        {
            ReportTagsDictionary.DeclnUcr = CheckMandatoryValue(Declaration.SadHeader.DeclarationUcr, EntityPropertyDescriptors.SadHeader.DeclarationUcr.Name, 35);
            // A null or empty part number leaves DeclnPartNo unset.
            if (!string.IsNullOrEmpty(Declaration.SadHeader.DeclartionUcrPartNumber))
            {
                // Keeps at most the first three characters, so "1234" becomes "123" and "12" stays
                // "12".
                ReportTagsDictionary.DeclnPartNo = (Declaration.SadHeader.DeclartionUcrPartNumber.Length > 3 ? Declaration.SadHeader.DeclartionUcrPartNumber.Substring(0, 3) : Declaration.SadHeader.DeclartionUcrPartNumber);
            }
            // Unlike DeclnUcr, these three values are copied directly, without the mandatory
            // check.
            ReportTagsDictionary.Mrn = ResponseData.Mrn;
            ReportTagsDictionary.MasterUcr = Declaration.SadHeader.MasterUcr;
            ReportTagsDictionary.InvySysId = ResponseData.InventorySystemIdentity;
        }

        private void SetAuthorisedPremisesDetailTags()
        {
            // Without warehousing data the method returns early and every premises tag stays
            // unset.
            if (BusinessObjectFunctions.IsBusinessObjectNull(ResponseData.WarehousingResponse))
            {
                return;
            }

            ReportTagsDictionary.PremName = ResponseData.WarehousingResponse.PremisesName;
            ReportTagsDictionary.PremId = ResponseData.WarehousingResponse.PremisesCode;
            ReportTagsDictionary.PremStreet1 = ResponseData.WarehousingResponse.PremisesStreet;
            ReportTagsDictionary.PremStreet2 = ResponseData.WarehousingResponse.PremisesStreet2;
            ReportTagsDictionary.PremStreet3 = ResponseData.WarehousingResponse.PremisesStreet3;
            ReportTagsDictionary.PremStreet4 = ResponseData.WarehousingResponse.PremisesStreet4;
            ReportTagsDictionary.PremCity = ResponseData.WarehousingResponse.PremisesCity;
            ReportTagsDictionary.PremPostCode = ResponseData.WarehousingResponse.PremisesPostCode;
            ReportTagsDictionary.PremCntry = ResponseData.WarehousingResponse.PremisesCountryCode;
        }

        private void SetSupervisingOfficeDetailTags()
        {
            // Uses the same null test as the premises section, so both sections are filled
            // together or both are left empty.
            if (BusinessObjectFunctions.IsBusinessObjectNull(ResponseData.WarehousingResponse))
            {
                return;
            }

            ReportTagsDictionary.SpoffName = ResponseData.WarehousingResponse.SpoffName;
            ReportTagsDictionary.SpoffCode = ResponseData.WarehousingResponse.SpoffCode;
            ReportTagsDictionary.SpoffStreet1 = ResponseData.WarehousingResponse.SpoffStreet;
            ReportTagsDictionary.SpoffStreet2 = ResponseData.WarehousingResponse.SpoffStreet2;
            ReportTagsDictionary.SpoffStreet3 = ResponseData.WarehousingResponse.SpoffStreet3;
            ReportTagsDictionary.SpoffStreet4 = ResponseData.WarehousingResponse.SpoffStreet4;
            ReportTagsDictionary.SpoffCity = ResponseData.WarehousingResponse.SpoffCity;
            ReportTagsDictionary.SpoffPostCode = ResponseData.WarehousingResponse.SpoffPostCode;
            ReportTagsDictionary.SpoffCntry = ResponseData.WarehousingResponse.SpoffCountryCode;
        }

        #endregion
    }
}
