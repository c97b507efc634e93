/*
 * Holds the inventory failure report's tags in a dictionary: one string property per header, body
 * or footer tag, plus a list of per-row dictionaries for the error description. Each property
 * reads and writes the entry keyed by the string that GetMemberName returns for a lambda selecting
 * that property. The renderer receives this object as IDictionary<string, object> and looks values
 * up under those keys, so the report template has to use the same keys.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.InventoryFailureTextReport
{
    using System.Collections.Generic;
    using CYRETIX.Common;

    /// <summary>
    /// Internal type; InventoryFailureReportE0 uses it through IInventoryFailureReportTags and
    /// passes it on as a dictionary.
    /// </summary>
    internal class InventoryFailureReportTags : Dictionary<string, object>, IInventoryFailureReportTags
    {
        public string ReportTitle
        {
            // The getter uses the dictionary indexer, so reading a tag before it is assigned
            // throws KeyNotFoundException, and a null value throws on ToString.
            get { return this[this.GetMemberName(o => o.ReportTitle)].ToString(); }
            // The first assignment adds the key and later ones overwrite it, so the last value set
            // is the one rendered.
            set { this[this.GetMemberName(o => o.ReportTitle)] = value; }
        }

        public string RepType
        {
            get { return this[this.GetMemberName(o => o.RepType)].ToString(); }
            set { this[this.GetMemberName(o => o.RepType)] = value; }
        }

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

        /// <summary>
        /// The report sets this to an empty string, so the getter returns "" rather than throwing.
        /// </summary>
        public string PrintReference
        {
            get { return this[this.GetMemberName(o => o.PrintReference)].ToString(); }
            set { this[this.GetMemberName(o => o.PrintReference)] = value; }
        }

        /// <summary>
        /// This tag and the entry tags that follow carry values copied directly from the response
        /// and declaration.
        /// </summary>
        public string EntEpuNo
        {
            get { return this[this.GetMemberName(o => o.EntEpuNo)].ToString(); }
            set { this[this.GetMemberName(o => o.EntEpuNo)] = value; }
        }

        public string EntNo
        {
            get { return this[this.GetMemberName(o => o.EntNo)].ToString(); }
            set { this[this.GetMemberName(o => o.EntNo)] = value; }
        }

        public string DtOfEnt
        {
            get { return this[this.GetMemberName(o => o.DtOfEnt)].ToString(); }
            set { this[this.GetMemberName(o => o.DtOfEnt)] = value; }
        }

        public string EntType
        {
            get { return this[this.GetMemberName(o => o.EntType)].ToString(); }
            set { this[this.GetMemberName(o => o.EntType)] = value; }
        }

        public string InvyCnsgtRef
        {
            get { return this[this.GetMemberName(o => o.InvyCnsgtRef)].ToString(); }
            set { this[this.GetMemberName(o => o.InvyCnsgtRef)] = value; }
        }

        public string TdrOwnRefEnt
        {
            get { return this[this.GetMemberName(o => o.TdrOwnRefEnt)].ToString(); }
            set { this[this.GetMemberName(o => o.TdrOwnRefEnt)] = value; }
        }

        public string GdsLocn
        {
            get { return this[this.GetMemberName(o => o.GdsLocn)].ToString(); }
            set { this[this.GetMemberName(o => o.GdsLocn)] = value; }
        }

        public string TotPkgs
        {
            get { return this[this.GetMemberName(o => o.TotPkgs)].ToString(); }
            set { this[this.GetMemberName(o => o.TotPkgs)] = value; }
        }

        public string Irc
        {
            get { return this[this.GetMemberName(o => o.Irc)].ToString(); }
            set { this[this.GetMemberName(o => o.Irc)] = value; }
        }

        /// <summary>
        /// This top-level entry is separate from the "IrcDesc" key stored inside each dictionary of
        /// InventoryResponseDescriptions, which holds one row of the split error message.
        /// </summary>
        public string IrcDesc
        {
            get { return this[this.GetMemberName(o => o.IrcDesc)].ToString(); }
            set { this[this.GetMemberName(o => o.IrcDesc)] = value; }
        }

        public IList<IDictionary<string, object>> InventoryResponseDescriptions
        {
            // The stored object is cast back to a list. The report stores a List of dictionaries
            // here, so the cast succeeds, and Add on the returned list changes the very list held
            // in this dictionary.
            get { return (IList<IDictionary<string, object>>)this[this.GetMemberName(o => o.InventoryResponseDescriptions)]; }
            // Replacing the list discards any rows already added; the report assigns it once,
            // before any rows are added.
            set { this[this.GetMemberName(o => o.InventoryResponseDescriptions)] = value; }
        }
    }
}
