/*
 * Holds the tag values for the text message report in a string-keyed dictionary, each property
 * reading and writing the entry whose key GetMemberName yields for that property. Free-text lines
 * are kept as a list of single-entry dictionaries, each under a "Text" key, which FreeText exposes
 * as a sequence of rows.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Reporting.Reports.Genral
{
    [Serializable()]
    public class GenralReportTags : Dictionary<string, object>, IGenralReportTags
    {
        #region Constructors.

        public GenralReportTags()
        {
            // Stores the list itself under the FreeText key, so lines added later through
            // AddFreeTextLine show up in FreeText without setting it again.
            FreeText = m_FreeTextLines;
        }

        protected GenralReportTags(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
        #region IGenralReportTags Members.

        public string AgentCode
        {
            // The indexer throws KeyNotFoundException for a tag that was never set, and ToString
            // throws on a stored null, so each tag read here has to be assigned first.
            get { return this[this.GetMemberName(o => o.AgentCode)].ToString(); }
            set { this[this.GetMemberName(o => o.AgentCode)] = value; }
        }

        public string ReportDateTime
        {
            get { return this[this.GetMemberName(o => o.ReportDateTime)].ToString(); }
            set { this[this.GetMemberName(o => o.ReportDateTime)] = value; }
        }

        public string ReportTitle
        {
            get { return this[this.GetMemberName(o => o.ReportTitle)].ToString(); }
            set { this[this.GetMemberName(o => o.ReportTitle)] = value; }
        }

        public string SenderName
        {
            get { return this[this.GetMemberName(o => o.SenderName)].ToString(); }
            set { this[this.GetMemberName(o => o.SenderName)] = value; }
        }

        public string RecipientName
        {
            get { return this[this.GetMemberName(o => o.RecipientName)].ToString(); }
            set { this[this.GetMemberName(o => o.RecipientName)] = value; }
        }

        #region FreeText Lines

        private List<IDictionary<string, object>> m_FreeTextLines = new List<IDictionary<string, object>>();

        public IEnumerable<IDictionary<string, object>> FreeText
        {
            // The as cast yields null if the entry holds something that is not a sequence of
            // dictionaries.
            get { return this[this.GetMemberName(o => o.FreeText)] as IEnumerable<IDictionary<string, object>>; }
            set { this[this.GetMemberName(o => o.FreeText)] = value; }
        }

        #endregion

        #endregion
        #region Public Interface.

        #region Add Methods

        public void AddFreeTextLine(string text)
        {
            // Each call appends a new row, so duplicates and blank text are kept in the order
            // added.
            m_FreeTextLines.Add(new Dictionary<string, object>()
                                {
                                    { "Text", text }
                                });
        }

        #endregion

        #endregion
    }
}
