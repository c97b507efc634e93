/*
 * Defines the report's tag values as typed properties over a string-keyed dictionary. ChiefError
 * sets them through the properties, while the renderer reads the same object as
 * IDictionary<string, object>. Each property reads and writes the entry keyed by whatever
 * GetMemberName returns for that property.
 */
using System.Collections.Generic;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Reporting.Reports.ChiefErrorReport
{
    public interface IChiefErrorReportTags
    {
        string ReportTitle { get; set; }
        string Time { get; set; }
        string Date { get; set; }
        string Recipient { get; set; }
        string OriginalMessageType { get; set; }
        string Ducr { get; set; }
        string Mucr { get; set; }
        string Part { get; set; }
        string JobReference { get; set; }
        IList<IDictionary<string, object>> Errors { get; set; }
    }

    /// <summary>
    /// Inheriting Dictionary is what lets ChiefError pass the instance straight to the renderer;
    /// the properties add no storage of their own.
    /// </summary>
    internal class ChiefErrorReportTags : Dictionary<string, object>, IChiefErrorReportTags
    {
        public string ReportTitle
        {
            // Dictionary's indexer throws KeyNotFoundException when the key was never set, and
            // ToString throws on a stored null. Each string getter here therefore requires its
            // property to have been assigned a non-null value first, and ChiefError may leave Part
            // and Mucr unset.
            get { return this[this.GetMemberName(o => o.ReportTitle)].ToString(); }
            set { this[this.GetMemberName(o => o.ReportTitle)] = value; }
        }

        public string Time
        {
            get { return this[this.GetMemberName(o => o.Time)].ToString(); }
            set { this[this.GetMemberName(o => o.Time)] = value; }
        }

        public string Date
        {
            get { return this[this.GetMemberName(o => o.Date)].ToString(); }
            set { this[this.GetMemberName(o => o.Date)] = value; }
        }

        public string Recipient
        {
            get { return this[this.GetMemberName(o => o.Recipient)].ToString(); }
            set { this[this.GetMemberName(o => o.Recipient)] = value; }
        }

        public string OriginalMessageType
        {
            get { return this[this.GetMemberName(o => o.OriginalMessageType)].ToString(); }
            set { this[this.GetMemberName(o => o.OriginalMessageType)] = value; }
        }

        public string Ducr
        {
            get { return this[this.GetMemberName(o => o.Ducr)].ToString(); }
            set { this[this.GetMemberName(o => o.Ducr)] = value; }
        }

        public string Mucr
        {
            get { return this[this.GetMemberName(o => o.Mucr)].ToString(); }
            set { this[this.GetMemberName(o => o.Mucr)] = value; }
        }

        public string Part
        {
            get { return this[this.GetMemberName(o => o.Part)].ToString(); }
            set { this[this.GetMemberName(o => o.Part)] = value; }
        }

        public string JobReference
        {
            get { return this[this.GetMemberName(o => o.JobReference)].ToString(); }
            set { this[this.GetMemberName(o => o.JobReference)] = value; }
        }

        public IList<IDictionary<string, object>> Errors
        {
            // Casts the stored object back to the list type; it is the same list that ChiefError
            // adds one error dictionary to per error message.
            get { return (IList<IDictionary<string, object>>) this[this.GetMemberName(o => o.Errors)]; }
            set { this[this.GetMemberName(o => o.Errors)] = value; }
        }
    }
}
