/*
 * Holds the inter-shed removal report's tags in a dictionary, one string property per tag. Every
 * getter and setter uses as its key the string that GetMemberName returns for a lambda selecting
 * that property. As a result, the renderer, which receives this object as IDictionary<string,
 * object>, reads the values under those keys. The report template must therefore use the same
 * keys.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.InterShedRemovalTextReport
{
    using System.Collections.Generic;
    using CYRETIX.Common;

    /// <summary>
    /// Internal type; callers reach it only through IInterShedRemovalReportTags or as the
    /// dictionary passed to the renderer.
    /// </summary>
    internal class InterShedRemovalReportTags : Dictionary<string, object>, IInterShedRemovalReportTags
    {
        public string ReportTitle
        {
            // The getter uses the dictionary indexer, so reading a tag that was never assigned
            // throws KeyNotFoundException, and reading one assigned null throws on ToString.
            get { return this[this.GetMemberName(o => o.ReportTitle)].ToString(); }
            // Assigning adds the key the first time and overwrites it afterwards, so only the last
            // value assigned survives.
            set { this[this.GetMemberName(o => o.ReportTitle)] = value; }
        }

        public string ReportType
        {
            get { return this[this.GetMemberName(o => o.ReportType)].ToString(); }
            set { this[this.GetMemberName(o => o.ReportType)] = value; }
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

        public string ConsignmentInfo
        {
            get { return this[this.GetMemberName(o => o.ConsignmentInfo)].ToString(); }
            set { this[this.GetMemberName(o => o.ConsignmentInfo)] = value; }
        }

        public string FlightInfo
        {
            get { return this[this.GetMemberName(o => o.FlightInfo)].ToString(); }
            set { this[this.GetMemberName(o => o.FlightInfo)] = value; }
        }

        /// <summary>
        /// Like Aoo, Aod and Sdc below, this tag is stored under the key derived from its own name
        /// exactly as it stands.
        /// </summary>
        public string Npx
        {
            get { return this[this.GetMemberName(o => o.Npx)].ToString(); }
            set { this[this.GetMemberName(o => o.Npx)] = value; }
        }

        public string GrossWeight
        {
            get { return this[this.GetMemberName(o => o.GrossWeight)].ToString(); }
            set { this[this.GetMemberName(o => o.GrossWeight)] = value; }
        }

        public string Aoo
        {
            get { return this[this.GetMemberName(o => o.Aoo)].ToString(); }
            set { this[this.GetMemberName(o => o.Aoo)] = value; }
        }

        public string Aod
        {
            get { return this[this.GetMemberName(o => o.Aod)].ToString(); }
            set { this[this.GetMemberName(o => o.Aod)] = value; }
        }

        public string Sdc
        {
            get { return this[this.GetMemberName(o => o.Sdc)].ToString(); }
            set { this[this.GetMemberName(o => o.Sdc)] = value; }
        }

        public string NominatedAgent
        {
            get { return this[this.GetMemberName(o => o.NominatedAgent)].ToString(); }
            set { this[this.GetMemberName(o => o.NominatedAgent)] = value; }
        }

        /// <summary>
        /// Description follows the same pattern: it is written once by the report's body setup and
        /// read back as a plain string.
        /// </summary>
        public string Description
        {
            get { return this[this.GetMemberName(o => o.Description)].ToString(); }
            set { this[this.GetMemberName(o => o.Description)] = value; }
        }
    }
}
