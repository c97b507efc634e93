using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Workflow.ComponentModel.Design;
using CYRETIX.Common;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;
using System.Workflow.ComponentModel;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cuscar
{
    public class PopulateCuscarFrxMessageFromFallbackFrxIdentifierActivity : BasePopulateMessageActivity
    {
        public PopulateCuscarFrxMessageFromFallbackFrxIdentifierActivity()
        {
            InitializeComponent();
        }

        protected override void CheckMessageType()
        {
            if(!(this.NewMessage is CuscarFrxMessage))
                throw new InvalidOperationException("The message to populate should be CUSCARFRX");
        }

        protected override void PopulateMessage(ActivityExecutionContext executionContext)
        {
            CuscarFrxMessage frxMessage = this.NewMessage as CuscarFrxMessage;
            FallbackFrxIdentifier frxIdentifier = MessageInformationSource as FallbackFrxIdentifier;

            Guard.Check.ObjectNotNull(frxMessage, "frxMessage");
            Guard.Check.ObjectNotNull(frxIdentifier, "frxIdentifier");

            frxMessage.LocLocationOfGoods.ArrivalShed = frxIdentifier.Shed;
            frxMessage.LocLocationOfGoods.ArrivalPort = frxIdentifier.Airport;
            frxMessage.BgmBeginningOfMessage.AirWaybillNumber = frxIdentifier.Prefix + frxIdentifier.Master;

            if (!string.IsNullOrEmpty(frxIdentifier.House))
                frxMessage.BgmBeginningOfMessage.HouseBillNumber = frxIdentifier.House;

            frxMessage.SenderAddress = LookupAddress(frxIdentifier.Airport + frxIdentifier.Shed, executionContext, frxMessage, CodeType.ReceiverSenderCode);
            frxMessage.RecipientAddress = LookupAddress("COMMDB", executionContext, frxMessage, CodeType.MessageToAcc1Code);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "PopulateCuscarFrxMessageFromFallbackFrxIdentifierActivity";
        }
    }
}
