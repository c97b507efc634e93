/*
 * Builds the tag set for a plain-text inventory failure report from a SadAcceptanceResponse.
 * SetReportTags caches the response's declaration, stamps the current time and creates the tags
 * with an empty description list. It then fills header, body and footer tags in that order, gives
 * the tags to the renderer, and sets LinkUri and Key from the declaration. Most header and body
 * values pass through CheckMandatoryValue together with a descriptor name and a number. The error
 * message is split into rows, and each row is added to the description list as its own small
 * dictionary.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.InventoryFailureTextReport
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;

    [Serializable]
    public class InventoryFailureReportE0 : XtraTextReportBase<SadAcceptanceResponse>
    {
        /// <summary>
        /// Not serialized; SetReportTags rebuilds it on every run.
        /// </summary>
        [NonSerialized]
        private IInventoryFailureReportTags m_ReportTags;
        /// <summary>
        /// Cached so that the header and body helpers and Key read one declaration; it must be set
        /// before those helpers run.
        /// </summary>
        [NonSerialized]
        private Declaration m_Declaration;

        protected DateTime ReportDateTime { get; private set; }

        protected override void SetReportTags()
        {
            // Read first because SetEntryDetailsTags, SetConsignmentReferenceTags, SetBodyTags and
            // Key all dereference m_Declaration.
            m_Declaration = ReportBusinessObjectType.SadResponse.SadHeader.Declaration;
            ReportDateTime = DateTime.Now;
            // The description list is stored here so that it exists before AddDescriptionRows
            // appends to it; without this entry, the list getter would throw KeyNotFoundException.
            m_ReportTags = new InventoryFailureReportTags()
                               {
                                   InventoryResponseDescriptions =
                                       new List<IDictionary<string, object>>()
                               };

            SetHeaderTags();
            SetBodyTags();
            SetFooterTags();

            TextReportRenderer.Tags = m_ReportTags as IDictionary<string, object>;
            // Set after the tags are built; Key takes the DeclarationID of the cached declaration.
            LinkUri = "\\declaration\\E0";
            Key = m_Declaration.DeclarationID;
        }

        private void SetHeaderTags()
        {
            m_ReportTags.ReportTitle = ReportBusinessObjectType.ReportType.Name;
            m_ReportTags.RepType = ReportBusinessObjectType.ReportType.Code;
            m_ReportTags.ReportTime = ReportDateTime.ToString("HH:mm", CultureInfo.InvariantCulture);
            m_ReportTags.ReportDate = ReportDateTime.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            m_ReportTags.UserRef = ReportBusinessObjectType.UserReference;
            SetEntryDetailsTags();
            SetConsignmentReferenceTags();
        }

        private void SetEntryDetailsTags()
        {
            m_ReportTags.EntEpuNo = ReportBusinessObjectType.EntryEpuNumber;
            m_ReportTags.EntNo = ReportBusinessObjectType.EntryNumber;
            m_ReportTags.DtOfEnt = ReportBusinessObjectType.DateOfEntry;
            m_ReportTags.EntType = m_Declaration.DeclarationTypeString;
        }

        private void SetConsignmentReferenceTags()
        {
            // The master UCR is passed through CheckMandatoryValue with its descriptor name and
            // the number 25.
            m_ReportTags.InvyCnsgtRef = CheckMandatoryValue(m_Declaration.SadHeader.MasterUcr,
                                                            EntityPropertyDescriptors.SadHeader.MasterUcr.Name,
                                                            25);
        }

        private void SetBodyTags()
        {
            m_ReportTags.TdrOwnRefEnt = CheckMandatoryValue(m_Declaration.SadHeader.TraderReference,
                                                            EntityPropertyDescriptors.SadHeader.TraderReference.Name,
                                                            21);

            // Goods location is the only body value copied without going through
            // CheckMandatoryValue.
            m_ReportTags.GdsLocn = m_Declaration.SadHeader.GoodsLocationDisplay;

            m_ReportTags.TotPkgs = CheckMandatoryValue(m_Declaration.TotalNumberOfPackages,
                                                       EntityPropertyDescriptors.Declaration.TotalNumberOfPackages.
                                                           Name,
                                                       7);

            m_ReportTags.Irc = CheckMandatoryValue(ReportBusinessObjectType.IrcCode,
                                                   EntityPropertyDescriptors.SadAcceptanceResponse.IrcCode.Name, 3);

            SetDescriptionTags();
        }

        private void SetDescriptionTags()
        {
            // The value 70 goes both to CheckMandatoryValue and to Utilities.SplitMessageText,
            // which returns the rows that AddDescriptionRows stores.
            var descriptionRows = Utilities.SplitMessageText(
                CheckMandatoryValue(ReportBusinessObjectType.ErrorMessage,
                                    EntityPropertyDescriptors.SadAcceptanceResponse.ErrorMessage.Name,
                                    70), 70);

            AddDescriptionRows(descriptionRows);
        }

        private void AddDescriptionRows(IEnumerable<string> descriptionRows)
        {
            foreach (var description in descriptionRows)
            {
                // Each row gets a new dictionary with the single key "IrcDesc", so two rows
                // produce two entries in the list, in the order SplitMessageText yields them.
                IDictionary<string, object> descriptionInfo = new Dictionary<string, object>();
                descriptionInfo["IrcDesc"] = description;
                m_ReportTags.InventoryResponseDescriptions.Add(descriptionInfo);
            }
        }

        private void SetFooterTags()
        {
            // Always set to an empty string, so that the key exists whenever the footer is
            // rendered.
            m_ReportTags.PrintReference = String.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            // Drops the cached declaration before base disposal; SetReportTags reloads it on its
            // next run.
            m_Declaration = null;
            base.Dispose(disposing);
        }
    }
}
