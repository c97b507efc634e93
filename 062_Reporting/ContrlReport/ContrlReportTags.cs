/*
 * Stores the message error report tags as dictionary entries, so the text renderer can read them
 * by key while ContrlReport fills them through typed properties. Each property reads and writes
 * the entry whose key GetMemberName returns for that same property.
 */
using System.Collections.Generic;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Reporting.Reports.ContrlReport
{
    internal class ContrlReportTags : Dictionary<string, object>, IContrlReportTags
    {
        public string ReportTitle
        {
            // Reading a tag that was never set throws KeyNotFoundException from the dictionary
            // indexer, and a null value throws on ToString. Every tag must therefore be set before
            // it is read.
            get => this[this.GetMemberName(o => o.ReportTitle)].ToString();
            set => this[this.GetMemberName(o => o.ReportTitle)] = value;
        }

        public string Date
        {
            get => this[this.GetMemberName(o => o.Date)].ToString();
            set => this[this.GetMemberName(o => o.Date)] = value;
        }

        public string Recipient
        {
            get => this[this.GetMemberName(o => o.Recipient)].ToString();
            set => this[this.GetMemberName(o => o.Recipient)] = value;
        }

        public string Sender
        {
            get => this[this.GetMemberName(o => o.Sender)].ToString();
            set => this[this.GetMemberName(o => o.Sender)] = value;
        }

        public string OriginalMessageType
        {
            get => this[this.GetMemberName(o => o.OriginalMessageType)].ToString();
            set => this[this.GetMemberName(o => o.OriginalMessageType)] = value;
        }
        public string MessageId
        {
            get => this[this.GetMemberName(o => o.MessageId)].ToString();
            set => this[this.GetMemberName(o => o.MessageId)] = value;
        }

        public string ConsignmentReference
        {
            get => this[this.GetMemberName(o => o.ConsignmentReference)].ToString();
            set => this[this.GetMemberName(o => o.ConsignmentReference)] = value;
        }

        public string JobReference
        {
            get => this[this.GetMemberName(o => o.JobReference)].ToString();
            set => this[this.GetMemberName(o => o.JobReference)] = value;
        }
        public string SubTitle
        {
            get => this[this.GetMemberName(o => o.SubTitle)].ToString();
            set => this[this.GetMemberName(o => o.SubTitle)] = value;
        }

        public IList<IDictionary<string, object>> Errors
        {
            // Casting to IList means any IList implementation stored through the setter can be
            // read back. ContrlReport stores a List and appends rows to it through this getter.
            get => (IList<IDictionary<string, object>>)this[this.GetMemberName(o => o.Errors)];
            set => this[this.GetMemberName(o => o.Errors)] = value;
        }

    }
}
