/*
 * Builds the tag dictionary for the deleted-entry advice and deletion-warning text reports from
 * attribute values. DeletedEntryAdviceReportTags is a Dictionary whose typed properties read and
 * write entries keyed by GetMemberName of each property.
 * DeletedEntryAdviceReportBase.SetReportTags creates a fresh tag set, fills the shared header and
 * footer tags, and calls two hooks. Each sealed subclass uses the hooks to pick its link URI and
 * to choose which field setters run and whether each value goes through CheckMandatoryValue. The
 * finished dictionary is then handed to TextReportRenderer.Tags.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Reporting.Reports.Constants;

namespace CYRETIX.Sequoia.Reporting.Reports.DeletedEntryAdviceTextReport
{
    using System;
    using System.Globalization;
    using CYRETIX.Common;

    using CYRETIX.Sequoia.BusinessObjectModel;


    /// <summary>
    /// Each property is backed by a dictionary entry, so the renderer can read the same values by
    /// key. A getter called before its setter throws KeyNotFoundException from the Dictionary
    /// indexer, and a stored null throws on ToString.
    /// </summary>
    internal class DeletedEntryAdviceReportTags : Dictionary<string, object>, IDeletedEntryAdviceReportTags
    {
        public string ReportTitle
        {
            get { return this[this.GetMemberName(o => o.ReportTitle)].ToString(); }
            set { this[this.GetMemberName(o => o.ReportTitle)] = value; }
        }

        public string RepType
        {
            get { return this[this.GetMemberName(o => o.RepType)].ToString(); }
            set { this[this.GetMemberName(o => o.RepType)] = value; }
        }

        #region Header Tags
        public string ReportTime
        {
            get { return this[this.GetMemberName(o => o.ReportTime)].ToString(); }
            set { this[this.GetMemberName(o => o.ReportTime)] = value; }
        }
        public string ReportDate
        {
            get { return this[this.GetMemberName(o => o.ReportDate)].ToString(); }
            set { this[this.GetMemberName(o => o.ReportDate)] = value; }
        }

        public string UserRef
        {
            get { return this[this.GetMemberName(o => o.UserRef)].ToString(); }
            set { this[this.GetMemberName(o => o.UserRef)] = value; }
        }
        
        public string PageRef
        {
            get { return this[this.GetMemberName(o => o.PageRef)].ToString(); }
            set { this[this.GetMemberName(o => o.PageRef)] = value; }
        } 
        #endregion

        public string EntRef
        {
            get { return this[this.GetMemberName(o => o.EntRef)].ToString(); }
            set { this[this.GetMemberName(o => o.EntRef)] = value; }
        }

        public string EntType
        {
            get { return this[this.GetMemberName(o => o.EntType)].ToString(); }
            set { this[this.GetMemberName(o => o.EntType)] = value; }
        }

        public string IeKey
        {
            get { return this[this.GetMemberName(o => o.IeKey)].ToString(); }
            set { this[this.GetMemberName(o => o.IeKey)] = value; }
        }

        public string DeclnUcr
        {
            get { return this[this.GetMemberName(o => o.DeclnUcr)].ToString(); }
            set { this[this.GetMemberName(o => o.DeclnUcr)] = value; }
        }

        public string DeclnUcrPartNo
        {
            get { return this[this.GetMemberName(o => o.DeclnUcrPartNo)].ToString(); }
            set { this[this.GetMemberName(o => o.DeclnUcrPartNo)] = value; }
        }

        public string TdrOwnRefEnt
        {
            get { return this[this.GetMemberName(o => o.TdrOwnRefEnt)].ToString(); }
            set { this[this.GetMemberName(o => o.TdrOwnRefEnt)] = value; }
        }

        public string MasterUcr
        {
            get { return this[this.GetMemberName(o => o.MasterUcr)].ToString(); }
            set { this[this.GetMemberName(o => o.MasterUcr)] = value; }
        }

        /// <summary>
        /// Reasons holds one small dictionary per line of reason text, so the renderer can repeat a
        /// row for each entry; the getter's cast throws if something other than this list type was
        /// stored under the key.
        /// </summary>
        public IList<IDictionary<string, object>> Reasons
        {
            get { return (IList<IDictionary<string, object>>)this[this.GetMemberName(o => o.Reasons)]; }
            set { this[this.GetMemberName(o => o.Reasons)] = value; }
        }

        public string PrintRef
        {
            get { return this[this.GetMemberName(o => o.PrintRef)].ToString(); }
            set { this[this.GetMemberName(o => o.PrintRef)] = value; }
        }
    }

    [Serializable]
    public abstract class DeletedEntryAdviceReportBase : XmlDataSourceXtraTextReportBase
    {
        /// <summary>
        /// Not serialized, so after deserialization this is null until SetReportTags runs again.
        /// </summary>
        [NonSerialized]
        private IDeletedEntryAdviceReportTags m_ReportTags;
        /// <summary>
        /// Captured once per SetReportTags call so that ReportDate and ReportTime come from the
        /// same instant.
        /// </summary>
        private DateTime m_ReportDateTime;

        public IDeletedEntryAdviceReportTags ReportTags
        {
            get
            {
                return m_ReportTags;
            }
        }

        protected override void SetReportTags()
        {
            // Reasons starts as an empty list because AddReasonTag appends to it; a report that
            // never calls SetReasonTags still exposes an empty list rather than a missing key.
            m_ReportTags = new DeletedEntryAdviceReportTags
            {
                Reasons = new List<IDictionary<string, object>>()
            };

            m_ReportDateTime = DateTime.Now;

            // SetHeaderTags reads m_ReportDateTime, so the timestamp must be assigned first; the
            // subclass hooks run after the header and before the footer.
            SetHeaderTags();
            SetReportSpecificTags();
            SetLinkUri();

            SetFooterTags();

            // m_ReportTags always holds a DeletedEntryAdviceReportTags here, which is a
            // Dictionary, so the as-cast yields the same object and not null.
            TextReportRenderer.Tags = m_ReportTags as IDictionary<string, object>;
        }

        private void SetHeaderTags()
        {
            m_ReportTags.ReportTitle = GetAttributeValue("reportType", "name");
            m_ReportTags.RepType = GetAttributeValue("reportType", "code");
            // InvariantCulture keeps the slash and colon separators fixed regardless of the
            // machine culture; the date is day/month/four-digit year and the time uses a 24-hour
            // clock with minutes.
            m_ReportTags.ReportDate = m_ReportDateTime.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            m_ReportTags.ReportTime = m_ReportDateTime.ToString("HH:mm", CultureInfo.InvariantCulture);
            m_ReportTags.UserRef = GetAttributeValue("userReference", "value");
        }

        private void SetFooterTags()
        {
            // PrintRef is set to an empty string so the footer key exists and its getter does not
            // throw.
            m_ReportTags.PrintRef = string.Empty;
        }

        /// <summary>
        /// The entry identifier goes into IeKey with a maximum length of 8; the stored-entry
        /// reports use this setter in place of SetEntryReferenceTag.
        /// </summary>
        protected void SetEntryKeyTag(bool mandatoryValue)
        {
            m_ReportTags.IeKey = GetTagValue(GetAttributeValue("entryIdentifier", "value"), "EntryIdentifier", 8, mandatoryValue);
        }

        protected void SetMasterUcrTag(bool mandatoryValue)
        {
            m_ReportTags.MasterUcr = GetTagValue(GetAttributeValue("masterUcr", "value"), "MasterUcr", 35, mandatoryValue);
        }

        protected void SetTraderReferenceTag(bool mandatoryValue)
        {
            m_ReportTags.TdrOwnRefEnt = GetTagValue(GetAttributeValue("traderReference", "value"), "TraderReference", 21, mandatoryValue);
        }

        protected void SetDeclarationUcrPartNumberTag(bool mandatoryValue)
        {
            m_ReportTags.DeclnUcrPartNo = GetTagValue(GetAttributeValue("declarationUcrPartNumber", "value"), "DeclartionUcrPartNumber", 4, mandatoryValue);
        }

        protected void SetDeclarationUcrTag(bool mandatoryValue)
        {
            m_ReportTags.DeclnUcr = GetTagValue(GetAttributeValue("declarationUcr", "value"), "DeclarationUcr", 35, mandatoryValue);
        }

        protected void SetEntryTypeTag(bool mandatoryValue)
        {
            m_ReportTags.EntType = GetTagValue(GetAttributeValue("entryType", "value"), "EntryType", 4, mandatoryValue);
        }

        protected void SetEntryReferenceTag(bool mandatoryValue)
        {
            var entryReference = GetAttributeValue("entryReference", "value");
            m_ReportTags.EntRef = GetTagValue(entryReference, "FormattedEntryReferenceWithDate", 22, mandatoryValue);
        }

        /// <summary>
        /// With mandatoryValue false the attribute value is returned unchanged, with no length or
        /// presence check. With true, the value, field name and maximum length are passed to
        /// CheckMandatoryValue, and its result is stored.
        /// </summary>
        private string GetTagValue(string testValue, string originatingFieldName, int maximumLength, bool mandatoryValue)
        {
            if (!mandatoryValue)
                return testValue;

            return CheckMandatoryValue(testValue, originatingFieldName, maximumLength);
        }

        protected void SetReasonTags(bool mandatoryValue)
        {
            // The whole reason text is checked against length 70 when mandatory, before any
            // splitting happens.
            var reasons = GetTagValue(GetAttributeValue("reason", "value"), "Reason", 70, mandatoryValue);

            // A null or empty reason leaves Reasons as the empty list created in SetReportTags.
            if (string.IsNullOrEmpty(reasons))
                return;
            
            SplitReasonText(reasons);
        }

        private void SplitReasonText(string reasonText)
        {
            // SplitMessageText is called with width 70. Each piece it returns becomes its own
            // Reasons row, kept in the same order.
            var reasons = Utilities.SplitMessageText(reasonText, 70);

            foreach (var reason in reasons)
            {
                AddReasonTag(reason);
            }
        }

        private void AddReasonTag(string reason)
        {
            // Each row has the single key "Reason", which the renderer reads for each repeated
            // line.
            var tags = new Dictionary<string, object>
            {
                {"Reason", reason}
            };

            m_ReportTags.Reasons.Add(tags);
        }

        protected abstract void SetLinkUri();

        protected abstract void SetReportSpecificTags();
    }

    /// <summary>
    /// Prelodgement Deletion Advice H5 report
    /// </summary>
    [Serializable]
    public sealed class DeletedPreLodgementAdviceReportH5 : DeletedEntryAdviceReportBase
    {
        protected override void SetLinkUri()
        {
            LinkUri = ReportConstants.DeletedPreLodgementAdviceReportH5LinkUri;
        }

        protected override void SetReportSpecificTags()
        {
            // Only the entry reference is mandatory for H5; the other fields are copied as given,
            // and no reason tags are set.
            SetEntryReferenceTag(true);
            SetEntryTypeTag(false);
            SetDeclarationUcrTag(false);
            SetDeclarationUcrPartNumberTag(false);
            SetTraderReferenceTag(false);
            SetMasterUcrTag(false);
        }
    }

    /// <summary>
    /// Prelodgement Deletion Advice P5 report
    /// </summary>
    [Serializable]
    public sealed class DeletedPreLodgementAdviceReportP5 : DeletedEntryAdviceReportBase
    {
        protected override void SetLinkUri()
        {
            LinkUri = ReportConstants.DeletedPreLodgementAdviceReportP5LinkUri;
        }

        protected override void SetReportSpecificTags()
        {
            // P5 also makes the declaration UCR and its part number mandatory, and adds reason
            // lines without checking them.
            SetEntryReferenceTag(true);
            SetEntryTypeTag(false);
            SetDeclarationUcrTag(true);
            SetDeclarationUcrPartNumberTag(true);
            SetTraderReferenceTag(false);
            SetMasterUcrTag(false);
            SetReasonTags(false);
        }
    }

    [Serializable]
    public sealed class DeletedStoredEntryAdviceReportN1 : DeletedEntryAdviceReportBase
    {
        protected override void SetLinkUri()
        {
            LinkUri = ReportConstants.DeletedStoredEntryAdviceReportN1LinkUri;
        }

        protected override void SetReportSpecificTags()
        {
            // The stored-entry reports fill IeKey instead of EntRef, and both the key and the
            // entry type are mandatory.
            SetEntryKeyTag(true);
            SetEntryTypeTag(true);
            SetDeclarationUcrTag(false);
            SetDeclarationUcrPartNumberTag(false);
            SetTraderReferenceTag(false);
            SetMasterUcrTag(false);
        }
    }

    /// <summary>
    /// Stored Entry Deletion Advice S1 report
    /// </summary>
    [Serializable]
    public sealed class DeletedStoredEntryAdviceReportS1 : DeletedEntryAdviceReportBase
    {
        protected override void SetLinkUri()
        {
            LinkUri = ReportConstants.DeletedStoredEntryAdviceReportS1LinkUri;
        }

        protected override void SetReportSpecificTags()
        {
            // Unlike N1, S1 does not call SetMasterUcrTag, so no MasterUcr entry is added to its
            // tags.
            SetEntryKeyTag(true);
            SetEntryTypeTag(true);
            SetDeclarationUcrTag(false);
            SetDeclarationUcrPartNumberTag(false);
            SetTraderReferenceTag(false);
        }
    }

    /// <summary>
    /// Prelodgement Deletion Warning P9 report
    /// </summary>
    [Serializable]
    public sealed class PreLodgementDeletionWarningReportP9 : DeletedEntryAdviceReportBase
    {
        protected override void SetLinkUri()
        {
            LinkUri = ReportConstants.PreLodgementDeletionWarningReportP9LinkUri;
        }

        protected override void SetReportSpecificTags()
        {
            SetEntryReferenceTag(true);
            SetEntryTypeTag(false);
            SetDeclarationUcrTag(true);
            SetDeclarationUcrPartNumberTag(true);
            SetTraderReferenceTag(false);
            SetMasterUcrTag(false);
            // P9 matches P5 except that the reason text is passed as mandatory, so it goes through
            // CheckMandatoryValue with length 70.
            SetReasonTags(true);
        }
    }
}
