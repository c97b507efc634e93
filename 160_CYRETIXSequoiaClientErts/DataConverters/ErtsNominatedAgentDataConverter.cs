/*
 * Formats an inventory list row's agent as its code followed by the agent name in brackets.
 */
using System;
using CYRETIX.Sequoia.Client.Erts.ConsignmentsPage;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Erts.DataConverters
{
    public class ErtsNominatedAgentDataConverter : DataConverter
    {
        public override bool CanParse
        {
            get
            {
                return false;
            }
        }

        public override Type DataType
        {
            get
            {
                return typeof(ErtsInventoryListViewObject);
            }
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            return FormatAgentDetails(pValue as ErtsInventoryListViewObject);
        }

        /// <summary>
        /// Only a non-null row with a non-empty AgentCode is formatted, for example "ABC [Alpha]".
        /// Otherwise, including for values that are not rows, the result is empty.
        /// </summary>
        private static string FormatAgentDetails(ErtsInventoryListViewObject pValue)
        {
            if (pValue != null && !string.IsNullOrEmpty(pValue.AgentCode))
            {
                return string.Format("{0} [{1}]", pValue.AgentCode, pValue.AgentName);
            }
            return string.Empty;
        }
    }
}
