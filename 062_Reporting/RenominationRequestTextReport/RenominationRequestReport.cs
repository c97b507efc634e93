/*
 * Builds the tag set that the text renderer prints for a transit declaration renomination request.
 * SetReportTags first creates a persistence manager, then fills a dictionary-backed tag object
 * with the print time, the sender and renominated agent, and a dash-joined consignment reference.
 * The agents and the consignment parts come from attribute values of the report's data source, and
 * each agent is looked up by badge code. The finished tag object is handed to
 * TextReportRenderer.Tags as a plain dictionary. The persistence manager must exist before the
 * tags are built, because each GetAgent call uses it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Reporting.Reports.RenominationRequestTextReport
{
    /// <summary>
    /// Printing class for Transit Declaration renomination request
    /// </summary>
    [Serializable]
    public sealed class RenominationRequestReport : XmlDataSourceXtraTextReportBase
    {
        /// <summary>
        /// Not serialized, so it is rebuilt by SetReportTags rather than carried across
        /// serialization.
        /// </summary>
        [NonSerialized]
        private IRenominationRequestReportTags m_ReportTags;

        [NonSerialized]
        private PersistenceManager m_PersistenceManager;

        public IRenominationRequestReportTags ReportTags
        {
            get { return m_ReportTags; }
        }

        /// <summary>
        /// Set Transit declaration report tags for renomination request
        /// </summary>
        protected override void SetReportTags()
        {
            // Created before the initializer below, because the Sender and NominatedAgent values
            // call GetAgent, which reads m_PersistenceManager.
            m_PersistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            m_ReportTags = new RenominationRequestReportTags()
                               {
                                   TimeOfPrint = FormatDateOfPrint(DateTime.Now),
                                   Sender = GetAgent(GetAttributeValue("sender", "value")),
                                   NominatedAgent = GetAgent(GetAttributeValue("renominatedAgent", "value")),
                                   ConsignmentDetails = GetConsignmentDetails()
                               };

            // The cast works because RenominationRequestReportTags derives from Dictionary<string,
            // object>, so every property set above is already a keyed entry the renderer can read.
            TextReportRenderer.Tags = m_ReportTags as IDictionary<string, object>;
        }

        /// <summary>
        /// Starts from the master value and appends "-house" and "-split" only when each is
        /// non-empty. For example, master 111, empty house and split AB1 give "111-AB1". An empty
        /// master with a house value gives a result that starts with a dash.
        /// </summary>
        private string GetConsignmentDetails()
        {
            // master code-house-split code should be 111-222-AB101111, but some master, house and split code numbers may be empty
            StringBuilder consignmentDetails = new StringBuilder(GetAttributeValue("master", "value"));
            string house = GetAttributeValue("house", "value");
            string split = GetAttributeValue("split", "value");

            if (!string.IsNullOrEmpty(house))
            {
                consignmentDetails.Append("-" + house);
            }

            if (!string.IsNullOrEmpty(split))
            {
                consignmentDetails.Append("-" + split);
            }

            return consignmentDetails.ToString();
        }

        /// <summary>
        /// Hours and minutes are each zero-padded to two digits and joined with no separator, so
        /// 9:05 becomes "0905". Two spaces follow, then the long date form of the current culture.
        /// </summary>
        private static string FormatDateOfPrint(DateTime now)
        {
            /* Time of printing should be as follows {narrative part}  {time of print} {space} {date of print}
             *  For e.g. TIME PRINTED  1414 23 DECEMBER 2010 where 1414 - time, 23 December 2010 - date
             *  The print format option is KD, Display Style Formatting = 8001, Display Content Option 2.
             */
            StringBuilder timeString = new StringBuilder(now.TimeOfDay.Hours.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + now.TimeOfDay.Minutes.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
            timeString.Append("  ");
            timeString.Append(now.Date.ToLongDateString());

            return timeString.ToString();
        }

        /// <summary>
        /// Resolves the badge code to an agent code through RdbQueryLibrary and loads that Agent. A
        /// found agent prints as "Code - AgentName", and otherwise the badge code is returned
        /// unchanged.
        /// </summary>
        private string GetAgent(string badgeCode)
        {
            Agent agent = m_PersistenceManager.GetEntity<Agent>(RdbQueryLibrary.GetAgentCode(badgeCode));
            if (!BusinessObjectFunctions.IsBusinessObjectNull(agent))
            {
                return agent.Code + " - " + agent.AgentName;
            }

            return badgeCode;
        }
    }

    /// <summary>
    /// Stores every typed property as a dictionary entry keyed by GetMemberName, so one object
    /// serves both as IRenominationRequestReportTags and as the renderer's dictionary.
    /// </summary>
    internal class RenominationRequestReportTags : Dictionary<string, object>, IRenominationRequestReportTags
    {
        public string Sender
        {
            get
            {
                // Reading a property before it has been set fails, because the Dictionary indexer
                // throws KeyNotFoundException for a missing key.
                return this[this.GetMemberName(o => o.Sender)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.Sender)] = value;
            }
        }

        public string ConsignmentDetails
        {
            get
            {
                return this[this.GetMemberName(o => o.ConsignmentDetails)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.ConsignmentDetails)] = value;
            }
        }

        public string NominatedAgent
        {
            get
            {
                return this[this.GetMemberName(o => o.NominatedAgent)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.NominatedAgent)] = value;
            }
        }

        public string TimeOfPrint
        {
            get
            {
                return this[this.GetMemberName(o => o.TimeOfPrint)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.TimeOfPrint)] = value;
            }
        }      
    }
}
