/*
 * Holds the fields of a text report as entries of a string-keyed dictionary, with each typed
 * string property reading and writing the entry whose key GetMemberName derives from that
 * property's own lambda. Only the implicit default constructor exists, so the dictionary starts
 * empty and each property must be assigned before it is read. Values can also be added or read
 * directly as dictionary entries, and the properties see those same entries.
 */
using System.Collections.Generic;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Reporting.Reports.AgentsTravellingCopyTextReport
{
  [System.Serializable]
    public class AgentsTravellingCopyReportTags : Dictionary<string, object>, IAgentsTravellingCopyReportTags
    {
        /// <summary>
        /// Reading this or any property on a new instance throws KeyNotFoundException, because the
        /// getter goes through the dictionary indexer rather than TryGetValue and nothing seeds the
        /// entries.
        /// </summary>
        public string RptDtm { get { return this[this.GetMemberName(o => o.RptDtm)].ToString(); } set { this[this.GetMemberName(o => o.RptDtm)] = value; } }
        public string DtmPrinted { get { return this[this.GetMemberName(o => o.DtmPrinted)].ToString(); } set { this[this.GetMemberName(o => o.DtmPrinted)] = value; } }
        /// <summary>
        /// The getter returns the stored object's ToString, so a non-string value added through the
        /// dictionary, such as true, reads back as "True"; a stored null throws
        /// NullReferenceException on read.
        /// </summary>
        public string RePrt { get { return this[this.GetMemberName(o => o.RePrt)].ToString(); } set { this[this.GetMemberName(o => o.RePrt)] = value; } }
        public string RelType { get { return this[this.GetMemberName(o => o.RelType)].ToString(); } set { this[this.GetMemberName(o => o.RelType)] = value; } }
        public string AgtLoc { get { return this[this.GetMemberName(o => o.AgtLoc)].ToString(); } set { this[this.GetMemberName(o => o.AgtLoc)] = value; } }
        public string AgtShd { get { return this[this.GetMemberName(o => o.AgtShd)].ToString(); } set { this[this.GetMemberName(o => o.AgtShd)] = value; } }
        public string Pre { get { return this[this.GetMemberName(o => o.Pre)].ToString(); } set { this[this.GetMemberName(o => o.Pre)] = value; } }
        public string Mst { get { return this[this.GetMemberName(o => o.Mst)].ToString(); } set { this[this.GetMemberName(o => o.Mst)] = value; } }
        public string HseSpt { get { return this[this.GetMemberName(o => o.HseSpt)].ToString(); } set { this[this.GetMemberName(o => o.HseSpt)] = value; } }
        public string Org { get { return this[this.GetMemberName(o => o.Org)].ToString(); } set { this[this.GetMemberName(o => o.Org)] = value; } }
        public string Dst { get { return this[this.GetMemberName(o => o.Dst)].ToString(); } set { this[this.GetMemberName(o => o.Dst)] = value; } }
        public string Aod { get { return this[this.GetMemberName(o => o.Aod)].ToString(); } set { this[this.GetMemberName(o => o.Aod)] = value; } }
        public string AgtCode { get { return this[this.GetMemberName(o => o.AgtCode)].ToString(); } set { this[this.GetMemberName(o => o.AgtCode)] = value; } }
        public string AgtName { get { return this[this.GetMemberName(o => o.AgtName)].ToString(); } set { this[this.GetMemberName(o => o.AgtName)] = value; } }
        public string Npx { get { return this[this.GetMemberName(o => o.Npx)].ToString(); } set { this[this.GetMemberName(o => o.Npx)] = value; } }
        /// <summary>
        /// Gwt is held as a string like every property here, so any numeric formatting or rounding
        /// has to be done before it is assigned.
        /// </summary>
        public string Gwt { get { return this[this.GetMemberName(o => o.Gwt)].ToString(); } set { this[this.GetMemberName(o => o.Gwt)] = value; } }
        public string Des { get { return this[this.GetMemberName(o => o.Des)].ToString(); } set { this[this.GetMemberName(o => o.Des)] = value; } }
        public string Stat { get { return this[this.GetMemberName(o => o.Stat)].ToString(); } set { this[this.GetMemberName(o => o.Stat)] = value; } }
        /// <summary>
        /// LicLbl1 and LicLbl2 are separate entries with separate keys, so setting one leaves the
        /// other unset and still throwing on read.
        /// </summary>
        public string LicLbl1 { get { return this[this.GetMemberName(o => o.LicLbl1)].ToString(); } set { this[this.GetMemberName(o => o.LicLbl1)] = value; } }
        public string LicLbl2 { get { return this[this.GetMemberName(o => o.LicLbl2)].ToString(); } set { this[this.GetMemberName(o => o.LicLbl2)] = value; } }
        public string AgtRef { get { return this[this.GetMemberName(o => o.AgtRef)].ToString(); } set { this[this.GetMemberName(o => o.AgtRef)] = value; } }
        public string Crr { get { return this[this.GetMemberName(o => o.Crr)].ToString(); } set { this[this.GetMemberName(o => o.Crr)] = value; } }
        public string Val { get { return this[this.GetMemberName(o => o.Val)].ToString(); } set { this[this.GetMemberName(o => o.Val)] = value; } }
        public string Shp { get { return this[this.GetMemberName(o => o.Shp)].ToString(); } set { this[this.GetMemberName(o => o.Shp)] = value; } }
        public string Part { get { return this[this.GetMemberName(o => o.Part)].ToString(); } set { this[this.GetMemberName(o => o.Part)] = value; } }
        public string EntNo { get { return this[this.GetMemberName(o => o.EntNo)].ToString(); } set { this[this.GetMemberName(o => o.EntNo)] = value; } }
        public string TsrLbl { get { return this[this.GetMemberName(o => o.TsrLbl)].ToString(); } set { this[this.GetMemberName(o => o.TsrLbl)] = value; } }
        /// <summary>
        /// Assigning again to PkgsAndMarks, as with any setter here, overwrites the single entry
        /// under its key instead of adding another, since the dictionary indexer replaces existing
        /// values.
        /// </summary>
        public string PkgsAndMarks { get { return this[this.GetMemberName(o => o.PkgsAndMarks)].ToString(); } set { this[this.GetMemberName(o => o.PkgsAndMarks)] = value; } }
    }
}
