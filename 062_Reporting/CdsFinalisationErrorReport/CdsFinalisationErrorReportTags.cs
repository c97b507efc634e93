/*
 * Stores report tags as dictionary entries, so the text renderer can read them by key while report
 * code fills them through typed properties. Each property reads and writes the entry whose key
 * GetMemberName returns for that same property.
 */
using System.Collections.Generic;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Reporting.Reports.CdsFinalisationErrorReport
{
    internal class CdsFinalisationErrorReportTags : Dictionary<string, object>, ICdsFinalisationErrorReportTags
    {
        public string ReportTitle
        {
            // Reading a tag that was never set throws KeyNotFoundException from the dictionary
            // indexer. A null value throws on ToString. Every header tag must therefore be set
            // before it is read.
            get => this[this.GetMemberName(o => o.ReportTitle)].ToString();
            set => this[this.GetMemberName(o => o.ReportTitle)] = value;
        }

        public string Time
        {
            get => this[this.GetMemberName(o => o.Time)].ToString();
            set => this[this.GetMemberName(o => o.Time)] = value;
        }

        public string Date
        {
            get => this[this.GetMemberName(o => o.Date)].ToString();
            set => this[this.GetMemberName(o => o.Date)] = value;
        }

        public string OriginalMessage
        {
            get => this[this.GetMemberName(o => o.OriginalMessage)].ToString();
            set => this[this.GetMemberName(o => o.OriginalMessage)] = value;
        }

        public string Ducr
        {
            get => this[this.GetMemberName(o => o.Ducr)].ToString();
            set => this[this.GetMemberName(o => o.Ducr)] = value;
        }
        public string Mucr
        {
            get => this[this.GetMemberName(o => o.Mucr)].ToString();
            set => this[this.GetMemberName(o => o.Mucr)] = value;
        }

        public string JobReference
        {
            get => this[this.GetMemberName(o => o.JobReference)].ToString();
            set => this[this.GetMemberName(o => o.JobReference)] = value;
        }

        public IList<IDictionary<string, object>> Errors
        {
            // The cast requires the stored value to be a List, so storing any other IList
            // implementation through the setter makes this getter throw InvalidCastException.
            get => (List<IDictionary<string, object>>)this[this.GetMemberName(o => o.Errors)];
            set => this[this.GetMemberName(o => o.Errors)] = value;
        }

    }
}
