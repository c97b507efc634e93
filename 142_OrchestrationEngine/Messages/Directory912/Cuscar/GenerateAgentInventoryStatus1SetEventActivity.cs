using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.AgentInventoryService;
using CYRETIX.Sequoia.Server.Client.QuanebexService;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cuscar
{
    public class GenerateAgentInventoryStatus1SetEventActivity : Activity
    {
        [NonSerialized] private static readonly ILoggingService Logger =
            new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty AgentInventoryIdProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<GenerateAgentInventoryStatus1SetEventActivity>(x => x.AgentInventoryId),
                typeof (Guid),
                typeof (GenerateAgentInventoryStatus1SetEventActivity));

        public static readonly DependencyProperty SourceMessageProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<GenerateAgentInventoryStatus1SetEventActivity>(x => x.SourceMessage),
                typeof (IEdiMessage),
                typeof (GenerateAgentInventoryStatus1SetEventActivity));

        public Guid AgentInventoryId
        {
            get { return (Guid) GetValue(AgentInventoryIdProperty); }
            set { SetValue(AgentInventoryIdProperty, value); }
        }

        public IEdiMessage SourceMessage
        {
            get { return (IEdiMessage) GetValue(SourceMessageProperty); }
            set { SetValue(SourceMessageProperty, value); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object eventPayload;

        public object EventPayload
        {
            get { return eventPayload; }
            set { eventPayload = value; }
        }

        public GenerateAgentInventoryStatus1SetEventActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.ArgumentNotEmptyGuid(AgentInventoryId,
                this.GetMemberName(activity => activity.AgentInventoryId));
            Guard.Check.IsICuscarMessage(SourceMessage);

            var serviceClientFactory = executionContext.GetService<IServiceClientFactory>();

            var agentInventoryClient =
                serviceClientFactory.GetServiceClient<IAgentInventoryServiceClient>();

            Logger.Debug("Getting agent inventory record....");
            var agentInventory = agentInventoryClient.GetAgentInventory(AgentInventoryId);

            if (agentInventory == null)
            {
                Logger.Debug(x => x.Message("Unable to find agent inventory record with Id: [{0}]", AgentInventoryId));
                return ActivityExecutionStatus.Closed;
            }

            Logger.Debug("Getting getting list of sheds from Quanebex service....");
            var quanebexServiceClient = serviceClientFactory.GetServiceClient<IQuanebexServiceClient>();
            IList<IQuanebexShed> quanebexSheds = quanebexServiceClient.GetQuanebexSheds();

            if (quanebexSheds.Any(x => x.Code.Equals(agentInventory.Shed.Code) && x.Location.IataPortCode == agentInventory.Destination.IataPortCode))
            {
                Logger.Debug(x => x.Message("Shed code {0} is owned by agent {1} and as such is being ignored", agentInventory.Shed.Code, agentInventory.NominatedAgent.AgentName));
                return ActivityExecutionStatus.Closed;
            }

            var agentInventoryStatus1SetEvent = new AgentInventoryStatus1SetEvent
            {
                Shed = agentInventory.Shed.Code + agentInventory.Destination.IataPortCode,
                ArrivalPort = agentInventory.Destination.IataPortCode,
                MasterAirwayBillPrefix = agentInventory.AirWaybillPrefix,
                MasterAirwayBillNumber = agentInventory.AirWaybillMaster,
                HouseAirwayBillNumber = agentInventory.AirWaybillHouse,
                SplitReferenceNumber = agentInventory.AirWaybillSplitReference,
                NominatedAgent = agentInventory.NominatedAgent.Code,
                Status1DateTime = agentInventory.Status1DateTime
            };

            Logger.Debug(x => x.Message("Serialising agent iventory record"));

            var xmlSerializer = new XmlSerialization();
            EventPayload = xmlSerializer.SerializeObjectToXml(agentInventoryStatus1SetEvent);

            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "GenerateAgentInventoryStatus1SetEventActivity";
        }
    }
}
