/*
 * Stores the removal-request report's tag values in a string-keyed dictionary that the text
 * renderer receives, with each property acting as a typed view onto one entry. Every property uses
 * the key that GetMemberName produces from a lambda naming that same property, so getter and
 * setter agree on the key.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Reporting.Reports.Gr
{
    [Serializable()]
    public class GrReportTags : Dictionary<string, object>, IGrReportTags
    {
        #region Constructors.

        /// <summary>
        /// Starts with no entries; tags appear only as their setters run.
        /// </summary>
        public GrReportTags()
        {
        }
        /// <summary>
        /// Used by dictionary deserialization to restore the stored entries.
        /// </summary>
        protected GrReportTags(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion

        #region IGrReportTags Members.

        public string ReportTitle
        {
            // Reading a tag before it is set throws KeyNotFoundException from the indexer, and a
            // null value makes ToString throw; GrReport assigns all fourteen tags before handing
            // the dictionary to the renderer.
            get { return this[this.GetMemberName(o => o.ReportTitle)].ToString(); }
            // Setting overwrites any earlier value under the same key instead of adding a
            // duplicate.
            set { this[this.GetMemberName(o => o.ReportTitle)] = value; }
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

        public string AgentCode
        {
            get { return this[this.GetMemberName(o => o.AgentCode)].ToString(); }
            set { this[this.GetMemberName(o => o.AgentCode)] = value; }
        }

        public string ArrivalPort
        {
            get { return this[this.GetMemberName(o => o.ArrivalPort)].ToString(); }
            set { this[this.GetMemberName(o => o.ArrivalPort)] = value; }
        }

        public string ArrivalShed
        {
            get { return this[this.GetMemberName(o => o.ArrivalShed)].ToString(); }
            set { this[this.GetMemberName(o => o.ArrivalShed)] = value; }
        }

        public string FullFormattedAirwaybillReference
        {
            get { return this[this.GetMemberName(o => o.FullFormattedAirwaybillReference)].ToString(); }
            set { this[this.GetMemberName(o => o.FullFormattedAirwaybillReference)] = value; }
        }

        /// <summary>
        /// Holds a fixed label such as "ISR - Inter Shed Removal", or an empty string when GrReport
        /// finds no match.
        /// </summary>
        public string RequestType
        {
            get { return this[this.GetMemberName(o => o.RequestType)].ToString(); }
            set { this[this.GetMemberName(o => o.RequestType)] = value; }
        }

        public string CustomsStatus
        {
            get { return this[this.GetMemberName(o => o.CustomsStatus)].ToString(); }
            set { this[this.GetMemberName(o => o.CustomsStatus)] = value; }
        }
        
        public string CustomsInstructionLine1
        {
            get { return this[this.GetMemberName(o => o.CustomsInstructionLine1)].ToString(); }
            set { this[this.GetMemberName(o => o.CustomsInstructionLine1)] = value; }
        }

        public string CustomsInstructionLine2
        {
            get { return this[this.GetMemberName(o => o.CustomsInstructionLine2)].ToString(); }
            set { this[this.GetMemberName(o => o.CustomsInstructionLine2)] = value; }
        }

        public string CustomsInstructionLine3
        {
            get { return this[this.GetMemberName(o => o.CustomsInstructionLine3)].ToString(); }
            set { this[this.GetMemberName(o => o.CustomsInstructionLine3)] = value; }
        }

        public string AgentName
        {
            get { return this[this.GetMemberName(o => o.AgentName)].ToString(); }
            set { this[this.GetMemberName(o => o.AgentName)] = value; }
        }

        public string AgentReference
        {
            get { return this[this.GetMemberName(o => o.AgentReference)].ToString(); }
            set { this[this.GetMemberName(o => o.AgentReference)] = value; }
        }

        #endregion
    }
}
