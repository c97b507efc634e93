/*
 * Fills an outgoing CUKFSR message from an inventory query result. CheckMessageType rejects any
 * other message type, and PopulateMessage copies the query's air waybill and location values into
 * the BGM and LOC segments. It then looks up the sender and recipient addresses.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsr
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;

    using static CYRETIX.Common.Guard;
    using CYRETIX.Sequoia.EdiMessages;
    using CYRETIX.Sequoia.EdiMessages.CodeLookup;
    using CYRETIX.Sequoia.EdiMessages.Edifact;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cukfsr;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;

    using AirWaybillInformation = BusinessObjectModel.CcsukInventoryQuery.InventoryQuery;

    public class PopulateCukFsrFsrMessageFromQueryActivity : BasePopulateMessageActivity
    {
        #region Constants

        /// <summary>
        /// Fixed code used to look up the recipient address as an information clearing house.
        /// </summary>
        private const string m_CcsukCommDb = "COMMDB";

        #endregion

        #region Constr/Destr

        public PopulateCukFsrFsrMessageFromQueryActivity()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        protected override void CheckMessageType()
        {
            // The is test is false for null, so a null NewMessage also throws here.
            if (!(NewMessage is CukfsrMessage))
                throw new InvalidOperationException(Resources.WfMustBeCukFsrMessage);
        }

        protected override void PopulateMessage(ActivityExecutionContext executionContext)
        {
            // The as casts give null for a wrong type, which the two checks below then reject.
            var fsrMessage = NewMessage as CukfsrMessage;
            var queryMessage = MessageInformationSource as AirWaybillInformation;

            Check.ObjectNotNull(fsrMessage, "fsrMessage");
            Check.ObjectNotNull(queryMessage, "queryMessage");

            // Each value is copied only when non-null, so a missing query value leaves the
            // message's existing value in place.
            if (queryMessage.AirWaybillMaster != null) fsrMessage.BgmBeginningOfMessage.AirWaybillNumber = queryMessage.AirWaybillMaster;
            if (queryMessage.AirWaybillPrefix != null) fsrMessage.BgmBeginningOfMessage.AirlinePrefix = queryMessage.AirWaybillPrefix;
            if (queryMessage.AirWaybillHouse != null) fsrMessage.BgmBeginningOfMessage.HouseAirWaybillNumber = queryMessage.AirWaybillHouse;
            if (queryMessage.AirWaybillSplitReference != null) fsrMessage.BgmBeginningOfMessage.SplitNumber = queryMessage.AirWaybillSplitReference;
            if (queryMessage.LocationIataCode != null) fsrMessage.LocLocation.Airport = queryMessage.LocationIataCode;
            if (queryMessage.ShedCode != null) fsrMessage.LocLocation.ShedCode = queryMessage.ShedCode;

            // The sender is looked up from the query's badge code as a gateway code. The recipient
            // always comes from the fixed constant.
            fsrMessage.SenderAddress = LookupAddress(queryMessage.SenderBadgeCode, executionContext, NewMessage, CodeType.Gateway);
            fsrMessage.RecipientAddress = LookupAddress(m_CcsukCommDb, executionContext, NewMessage, CodeType.InformationClearingHouse);

        }

        #endregion

        #region Winforms Component Designer

        /// <summary>
        /// Sets the activity name and starts both bindable properties as null.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "PopulateCukFsrFsrMessageFromQuery";
            MessageInformationSource = null;
            NewMessage = null;
        }

        #endregion
    }
}
