/*
 * Builds a workflow sequence that fills an FSA message from a matched ERTS inventory record and
 * the FSR message it answers. The sequence first populates a consignment header. It then branches
 * on whether the inventory has child inventories. Without children, it appends received,
 * delivered, agent and customs statuses to that consignment, each behind its own condition. With
 * children, it runs an activity that creates general messages and copies them into
 * NewGenralMessages. A last branch adds OSI data when pieces are expected. Inputs come in through
 * dependency properties that nested activities bind to by name, and a nested validator requires
 * each input once the activity has a parent.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsa
{
    #region Namespace Imports

    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq.Expressions;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.EdiMessages.CargoImp.Fsa;
    using CYRETIX.Sequoia.EdiMessages.CargoImp.Fsr;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Objects;

    using FensaFen.Common.EntityModel;
    using FensaFen.Persistence;

    #endregion

    #region using Directives

    using ProcessUri = CYRETIX.Sequoia.Common.ProcessUri;

    #endregion

    /// <summary>
    /// Populates an FSA message for a matching ERTS inventory found from the FSR message, creating general messages for child inventories.
    /// </summary>
    [ActivityValidator(typeof(PopulateMatchingErtsInventoryFoundFsaMessageValidator))]
    public class PopulateMatchingErtsInventoryFoundFsaMessageActivity : SequenceActivity
    {
        /// <summary>
        ///  The airport code.
        /// </summary>
        public static readonly DependencyProperty AirportCodeProperty = DependencyProperty.Register(
            Utilities.GetMemberName<PopulateMatchingErtsInventoryFoundFsaMessageActivity>(
                thisActivity => thisActivity.AirportCode),
            typeof(string),
            typeof(PopulateMatchingErtsInventoryFoundFsaMessageActivity));

        /// <summary>
        ///  The destination process URI.
        /// </summary>
        public static readonly DependencyProperty DestinationProcessUriProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<PopulateMatchingErtsInventoryFoundFsaMessageActivity>(
                    thisActivity => thisActivity.DestinationProcessUri),
                typeof(ProcessUri),
                typeof(PopulateMatchingErtsInventoryFoundFsaMessageActivity));

        /// <summary>
        ///  The FSA message to populate.
        /// </summary>
        public static readonly DependencyProperty FsaMessageToPopulateProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<PopulateMatchingErtsInventoryFoundFsaMessageActivity>(
                    thisActivity => thisActivity.FsaMessageToPopulate),
                typeof(FsaMessage),
                typeof(PopulateMatchingErtsInventoryFoundFsaMessageActivity));

        /// <summary>
        ///  The shed code.
        /// </summary>
        public static readonly DependencyProperty ShedCodeProperty = DependencyProperty.Register(
            Utilities.GetMemberName<PopulateMatchingErtsInventoryFoundFsaMessageActivity>(
                thisActivity => thisActivity.ShedCode),
            typeof(string),
            typeof(PopulateMatchingErtsInventoryFoundFsaMessageActivity));

        /// <summary>
        ///  The source FSR message.
        /// </summary>
        public static readonly DependencyProperty SourceFsrMessageProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<PopulateMatchingErtsInventoryFoundFsaMessageActivity>(
                    thisActivity => thisActivity.SourceFsrMessage),
                typeof(FsrMessage),
                typeof(PopulateMatchingErtsInventoryFoundFsaMessageActivity));

        /// <summary>
        ///  The source ERTS inventory.
        /// </summary>
        public static readonly DependencyProperty SourceErtsInventoryProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<PopulateMatchingErtsInventoryFoundFsaMessageActivity>(
                    thisActivity => thisActivity.SourceErtsInventory),
                typeof(BusinessObjectSummary),
                typeof(PopulateMatchingErtsInventoryFoundFsaMessageActivity));

        /// <summary>
        /// Holds the general messages made for child inventories. The constructor sets it to an
        /// empty list, and only the has-children branch replaces it, so callers get an empty list
        /// in every other case.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IList<MessageMessageLogHolder> newGenralMessages;

        #region Constructor

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PopulateMatchingErtsInventoryFoundFsaMessageActivity"/> class.
        /// </summary>
        public PopulateMatchingErtsInventoryFoundFsaMessageActivity()
        {
            // Builds a fixed tree of three top-level steps: PopulateFsaConsignmentHeader, then
            // RouteErtsInventory, then IsConsignmentUfoOrNprOnly. RouteErtsInventory takes its
            // first branch when the rule condition HasErtsInventoryNoChildren holds, and that
            // branch runs the RCF, DLV, NFD and customs checks in that order. Otherwise it runs
            // the child-message creator and then the code step that copies its output. Each status
            // check is an if-else with a single branch, so a false condition skips that status and
            // nothing else runs in its place.
            this.InitializeComponent();
            // Assigned after the tree is built so that NewGenralMessages is never null, even when
            // the workflow never reaches the copy step.
            this.NewGenralMessages = new List<MessageMessageLogHolder>();
        }

        #endregion

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the airport code.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public string AirportCode
        {
            // The header activity and the child-message creator both bind to this property through
            // the path AirportCode, so renaming the property breaks those bindings.
            get
            {
                return (string)this.GetValue(PopulateMatchingErtsInventoryFoundFsaMessageActivity.AirportCodeProperty);
            }

            set
            {
                this.SetValue(PopulateMatchingErtsInventoryFoundFsaMessageActivity.AirportCodeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the destination.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public ProcessUri DestinationProcessUri
        {
            // The validator accepts either a value or a binding here. None of the nested
            // activities built in InitializeComponent binds to this property.
            get
            {
                return
                    (ProcessUri)
                    this.GetValue(PopulateMatchingErtsInventoryFoundFsaMessageActivity.DestinationProcessUriProperty);
            }

            set
            {
                this.SetValue(PopulateMatchingErtsInventoryFoundFsaMessageActivity.DestinationProcessUriProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the FSA message to populate.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public FsaMessage FsaMessageToPopulate
        {
            // Only the header activity is bound to the message itself. The status and OSI
            // activities work on the header's NewFsaConsignment output, so the header must run
            // first in the sequence.
            get
            {
                return
                    (FsaMessage)
                    this.GetValue(
                        PopulateMatchingErtsInventoryFoundFsaMessageActivity.FsaMessageToPopulateProperty);
            }

            set
            {
                this.SetValue(PopulateMatchingErtsInventoryFoundFsaMessageActivity.FsaMessageToPopulateProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the shed code.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public string ShedCode
        {
            // Bound only into the child-message creator, so its value matters only when the
            // inventory has children.
            get
            {
                return (string)this.GetValue(PopulateMatchingErtsInventoryFoundFsaMessageActivity.ShedCodeProperty);
            }

            set
            {
                this.SetValue(PopulateMatchingErtsInventoryFoundFsaMessageActivity.ShedCodeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the source FSR message.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public FsrMessage SourceFsrMessage
        {
            // The header activity receives the whole message, while the child-message creator
            // binds to the paths AirWaybillNumber, SenderAddress and RecipientAddress. The FSR's
            // RecipientAddress feeds the creator's SenderAddress, and the FSR's SenderAddress
            // feeds its RecipientAddress.
            get
            {
                return
                    (FsrMessage)
                    this.GetValue(PopulateMatchingErtsInventoryFoundFsaMessageActivity.SourceFsrMessageProperty);
            }

            set
            {
                this.SetValue(PopulateMatchingErtsInventoryFoundFsaMessageActivity.SourceFsrMessageProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the source ERTS inventory.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary SourceErtsInventory
        {
            // Holds only a summary. Each condition handler and indicator below loads the full
            // ErtsInventory from it, and the header, status, OSI and child-message activities are
            // all bound to this property.
            get
            {
                return
                    (BusinessObjectSummary)
                    this.GetValue(
                        PopulateMatchingErtsInventoryFoundFsaMessageActivity.SourceErtsInventoryProperty);
            }

            set
            {
                this.SetValue(PopulateMatchingErtsInventoryFoundFsaMessageActivity.SourceErtsInventoryProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the new genral messages.
        /// </summary>
        public IList<MessageMessageLogHolder> NewGenralMessages
        {
            get
            {
                return this.newGenralMessages;
            }

            // The setter is private, so only the constructor and the copy step after the
            // child-message creator replace the list.
            private set
            {
                this.newGenralMessages = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [contains children].
        /// </summary>
        /// <value><c>true</c> if [contains children]; otherwise, <c>false</c>.</value>
        protected bool ErtsRecordHasChildren
        {
            // Like the other indicator properties, this reloads the inventory on every read, so
            // two reads can disagree if the stored record changes in between.
            get
            {
                return this.GetChildrenIndicator();
            }
        }

        /// <summary>
        /// Gets a value indicating whether [NPR greater than zero].
        /// </summary>
        /// <value><c>true</c> if [NPR greater than zero]; otherwise, <c>false</c>.</value>
        protected bool NprGreaterThanZero
        {
            // True when PiecesReceived is above zero. For example, 0 received gives false and 3
            // received gives true.
            get
            {
                return this.GetNprGreaterThanZero();
            }
        }

        /// <summary>
        /// Gets a value indicating whether [NPD greater than zero].
        /// </summary>
        /// <value><c>true</c> if [NPD greater than zero]; otherwise, <c>false</c>.</value>
        protected bool NpdGreaterThanZero
        {
            // True when PiecesDelivered is above zero, with the same rule as the received
            // indicator.
            get
            {
                return this.GetNpdGreaterThanZero();
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is customs cleared.
        /// </summary>
        /// <value><c>true</c> if this instance is customs cleared; otherwise, <c>false</c>.</value>
        protected bool IsCustomsCleared
        {
            // True only when the loaded inventory's customs status equals the CC status.
            get
            {
                return this.GetIsCustomsCleared();
            }
        }

        #endregion

        #region Methods

        #region Private Methods

        /// <summary>
        /// Gets the has children indicator.
        /// </summary>
        /// <returns>The has children indicator.</returns>
        private bool GetChildrenIndicator()
        {
            // Each call creates its own persistence manager and loads the inventory through it.
            // The cast throws InvalidCastException if the summary resolves to a type other than
            // ErtsInventory.
            var pm = new PersistenceManagerFactory().CreatePersistenceManager();
            var ertsInventory = (ErtsInventory)this.SourceErtsInventory.GetBusinessObject(pm);

            // One or more child inventories count as having children. A Count of 2 gives true, and
            // a Count of 0 gives false.
            return ertsInventory.ChildErtsInventories.Count > 0;
        }

        /// <summary>
        /// Gets the NPR greater than zero indicator.
        /// </summary>
        /// <returns>The NPR greater than zero.</returns>
        private bool GetNprGreaterThanZero()
        {
            // A fresh load per call, as in the children indicator.
            var pm = new PersistenceManagerFactory().CreatePersistenceManager();
            var ertsInventory = (ErtsInventory)this.SourceErtsInventory.GetBusinessObject(pm);

            // Any positive received count gives true, and zero gives false.
            return ertsInventory.PiecesReceived > 0;
        }

        /// <summary>
        /// Gets the NPD greater than zero indicator.
        /// </summary>
        /// <returns>The NPD greater than zero.</returns>
        private bool GetNpdGreaterThanZero()
        {
            var pm = new PersistenceManagerFactory().CreatePersistenceManager();
            var ertsInventory = (ErtsInventory)this.SourceErtsInventory.GetBusinessObject(pm);

            // Any positive delivered count gives true, and zero gives false.
            return ertsInventory.PiecesDelivered > 0;
        }

        /// <summary>
        /// Gets the customs cleared indicator.
        /// </summary>
        /// <returns>The customs cleared.</returns>
        private bool GetIsCustomsCleared()
        {
            // The same persistence manager is used below for the CC lookup.
            var pm = new PersistenceManagerFactory().CreatePersistenceManager();
            var ertsInventory = (ErtsInventory)this.SourceErtsInventory.GetBusinessObject(pm);

            // The CC status is fetched through the same manager that loaded the inventory, so both
            // sides of the comparison come from one persistence context.
            return ertsInventory.CustomsStatus == CustomsStatus.CC(pm);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Adds the new general messages to return collection.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void AddNewGeneralMessagesToReturnCollection(object sender, EventArgs e)
        {
            // Runs after the child-message creator in the has-children branch, so it sees that
            // activity's finished list. It copies the list into a new one instead of sharing it,
            // so later changes to the creator's list don't reach callers. The copy holds the same
            // element references; it does not clone the elements.
            this.NewGenralMessages =
                new List<MessageMessageLogHolder>(
                    this.CreateChildGenralMessagesForFsaMessage.NewGenralMessages);
        }

        /// <summary>
        /// Checks the is NPR only or UFO.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ConditionalEventArgs"/> instance containing the event data.</param>
        private void CheckIsNprOnlyOrUfo(object sender, ConditionalEventArgs e)
        {
            // Serves as the code condition for the NotUfoOrNprOnly branch, the only branch of
            // IsConsignmentUfoOrNprOnly.
            var pm = new PersistenceManagerFactory().CreatePersistenceManager();

            var sourceErtsInventory = (ErtsInventory)this.SourceErtsInventory.GetBusinessObject(pm);
            // AddOsi runs only when PiecesExpected has a value above zero. For example, a null or
            // 0 expected count gives false and skips the OSI step, while 4 gives true. The null
            // test comes first so that Value is never read on an empty nullable.
            e.Result = sourceErtsInventory.PiecesExpected != null && sourceErtsInventory.PiecesExpected.Value > 0;
        }

        /// <summary>
        /// Checks the NFD.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ConditionalEventArgs"/> instance containing the event data.</param>
        private void CheckAddNfdSegment(object sender, ConditionalEventArgs e)
        {
            #region Variable Declarations

            // Serves as the code condition for IfNominatedAgentCodeIsPopulated, which guards the
            // NFD status.
            var pm = new PersistenceManagerFactory().CreatePersistenceManager();

            var sourceErtsInventory = (ErtsInventory)this.SourceErtsInventory.GetBusinessObject(pm);

            #endregion

            // The NFD status is added only when the inventory loaded and its Agent is not a null
            // business object. A null inventory short-circuits to false before Agent is read, so
            // this handler yields false where the other loaders would fail.
            e.Result = sourceErtsInventory != null
                       && !BusinessObjectFunctions.IsBusinessObjectNull(
                           sourceErtsInventory.Agent);
        }

        #endregion

        #endregion

        #region InitializeComponent Method

        /// <summary>
        /// This method initializes the inmplemeted activities.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;

            var ActivityBind1 = new ActivityBind();
            var ActivityBind2 = new ActivityBind();
            var ActivityBind3 = new ActivityBind();
            var ActivityBind4 = new ActivityBind();
            var ActivityBind5 = new ActivityBind();
            var ActivityBind6 = new ActivityBind();
            var ActivityBind7 = new ActivityBind();
            var ActivityBind8 = new ActivityBind();

            var ruleconditionreference5 = new System.Workflow.Activities.Rules.RuleConditionReference();
            var codecondition3 = new CodeCondition();
            var ruleconditionreference6 = new System.Workflow.Activities.Rules.RuleConditionReference();
            var ruleconditionreference7 = new System.Workflow.Activities.Rules.RuleConditionReference();

            var ActivityBind9 = new ActivityBind();
            var ActivityBind10 = new ActivityBind();
            var ActivityBind11 = new ActivityBind();
            var ActivityBind12 = new ActivityBind();
            var ActivityBind13 = new ActivityBind();
            var ActivityBind14 = new ActivityBind();
            var ActivityBind15 = new ActivityBind();
            var ActivityBind16 = new ActivityBind();

            var codecondition4 = new CodeCondition();
            var ruleconditionreference8 = new System.Workflow.Activities.Rules.RuleConditionReference();

            var ActivityBind17 = new ActivityBind();
            var ActivityBind18 = new ActivityBind();
            var ActivityBind19 = new ActivityBind();
            var ActivityBind20 = new ActivityBind();
            this.AddCcdStatusToFsaConsignment = new AddCcdStatusToFsaConsignmentActivity();
            this.AddNfdStatusToFsaConsignment = new AddNfdStatusToFsaConsignmentActivity();
            this.AddDlvStatusToFsaConsignment = new AddDlvStatusToFsaConsignmentActivity();
            this.AddRcfStatusToFsaConsignment = new AddRcfStatusToFsaConsignmentActivity();
            this.IfCustomsStatusIsCc = new IfElseBranchActivity();
            this.IfNominatedAgentCodeIsPopulated = new IfElseBranchActivity();
            this.IfNpdGreaterThanZero = new IfElseBranchActivity();
            this.IfNprGreaterThanZero = new IfElseBranchActivity();
            this.AddOsi = new AddOsiToFsaConsignmentActivity();
            this.AddNewGeneralMessagesToCollection = new CodeActivity();
            this.CreateChildGenralMessagesForFsaMessage = new CreateChildGenralMessagesForFsaMessageActivity();
            this.CheckCustomsStatus = new IfElseActivity();
            this.CheckNfdStatus = new IfElseActivity();
            this.CheckDlvStatus = new IfElseActivity();
            this.CheckRcfStatus = new IfElseActivity();
            this.NotUfoOrNprOnly = new IfElseBranchActivity();
            this.ElseErtsInventoryHasChildren = new IfElseBranchActivity();
            this.IfErtsInventoryHasNoChildren = new IfElseBranchActivity();
            this.IsConsignmentUfoOrNprOnly = new IfElseActivity();
            this.RouteErtsInventory = new IfElseActivity();
            this.PopulateFsaConsignmentHeader = new PopulateFsaConsignmentHeaderActivity();

            // 
            // ActivityBind1
            // 
            ActivityBind1.Name = "PopulateFsaConsignmentHeader";
            ActivityBind1.Path = "NewFsaConsignment";
            // 
            // AddCcdStatusToFsaConsignment
            // 
            this.AddCcdStatusToFsaConsignment.Name = "AddCcdStatusToFsaConsignment";
            // 
            // ActivityBind2
            // 
            ActivityBind2.Name = "PopulateMatchingErtsInventoryFoundFsaMessageActivity";
            ActivityBind2.Path = "SourceErtsInventory";
            this.AddCcdStatusToFsaConsignment.SetBinding(
                AddCcdStatusToFsaConsignmentActivity.FsaConsignmentToPopulateProperty,
                ((ActivityBind)(ActivityBind1)));
            this.AddCcdStatusToFsaConsignment.SetBinding(
                AddCcdStatusToFsaConsignmentActivity.SourceErtsInventoryProperty,
                ((ActivityBind)(ActivityBind2)));
            // 
            // ActivityBind3
            // 
            ActivityBind3.Name = "PopulateFsaConsignmentHeader";
            ActivityBind3.Path = "NewFsaConsignment";
            // 
            // AddNfdStatusToFsaConsignment
            // 
            this.AddNfdStatusToFsaConsignment.Name = "AddNfdStatusToFsaConsignment";
            // 
            // ActivityBind4
            // 
            ActivityBind4.Name = "PopulateMatchingErtsInventoryFoundFsaMessageActivity";
            ActivityBind4.Path = "SourceErtsInventory";
            this.AddNfdStatusToFsaConsignment.SetBinding(
                AddNfdStatusToFsaConsignmentActivity.FsaConsignmentToPopulateProperty,
                ((ActivityBind)(ActivityBind3)));
            this.AddNfdStatusToFsaConsignment.SetBinding(
                AddNfdStatusToFsaConsignmentActivity.SourceErtsInventoryProperty,
                ((ActivityBind)(ActivityBind4)));
            // 
            // ActivityBind5
            // 
            ActivityBind5.Name = "PopulateFsaConsignmentHeader";
            ActivityBind5.Path = "NewFsaConsignment";
            // 
            // AddDlvStatusToFsaConsignment
            // 
            this.AddDlvStatusToFsaConsignment.Name = "AddDlvStatusToFsaConsignment";
            // 
            // ActivityBind6
            // 
            ActivityBind6.Name = "PopulateMatchingErtsInventoryFoundFsaMessageActivity";
            ActivityBind6.Path = "SourceErtsInventory";
            this.AddDlvStatusToFsaConsignment.SetBinding(
                AddDlvStatusToFsaConsignmentActivity.FsaConsignmentToPopulateProperty,
                ((ActivityBind)(ActivityBind5)));
            this.AddDlvStatusToFsaConsignment.SetBinding(
                AddDlvStatusToFsaConsignmentActivity.SourceErtsInventoryProperty,
                ((ActivityBind)(ActivityBind6)));
            // 
            // ActivityBind7
            // 
            ActivityBind7.Name = "PopulateFsaConsignmentHeader";
            ActivityBind7.Path = "NewFsaConsignment";
            // 
            // AddRcfStatusToFsaConsignment
            // 
            this.AddRcfStatusToFsaConsignment.Name = "AddRcfStatusToFsaConsignment";
            // 
            // ActivityBind8
            // 
            ActivityBind8.Name = "PopulateMatchingErtsInventoryFoundFsaMessageActivity";
            ActivityBind8.Path = "SourceErtsInventory";
            this.AddRcfStatusToFsaConsignment.SetBinding(
                AddRcfStatusToFsaConsignmentActivity.FsaConsignmentToPopulateProperty,
                ((ActivityBind)(ActivityBind7)));
            this.AddRcfStatusToFsaConsignment.SetBinding(
                AddRcfStatusToFsaConsignmentActivity.SourceErtsInventoryProperty,
                ((ActivityBind)(ActivityBind8)));
            // 
            // IfCustomsStatusIsCc
            // 
            this.IfCustomsStatusIsCc.Activities.Add(this.AddCcdStatusToFsaConsignment);
            ruleconditionreference5.ConditionName = "CustomsStatusIsCc";
            this.IfCustomsStatusIsCc.Condition = ruleconditionreference5;
            this.IfCustomsStatusIsCc.Name = "IfCustomsStatusIsCc";
            // 
            // IfNominatedAgentCodeIsPopulated
            // 
            this.IfNominatedAgentCodeIsPopulated.Activities.Add(this.AddNfdStatusToFsaConsignment);
            codecondition3.Condition += this.CheckAddNfdSegment;
            this.IfNominatedAgentCodeIsPopulated.Condition = codecondition3;
            this.IfNominatedAgentCodeIsPopulated.Name = "IfNominatedAgentCodeIsPopulated";
            // 
            // IfNpdGreaterThanZero
            // 
            this.IfNpdGreaterThanZero.Activities.Add(this.AddDlvStatusToFsaConsignment);
            ruleconditionreference6.ConditionName = "NumberOfPackagesDeliveredGreaterThanZero";
            this.IfNpdGreaterThanZero.Condition = ruleconditionreference6;
            this.IfNpdGreaterThanZero.Name = "IfNpdGreaterThanZero";
            // 
            // IfNprGreaterThanZero
            // 
            this.IfNprGreaterThanZero.Activities.Add(this.AddRcfStatusToFsaConsignment);
            ruleconditionreference7.ConditionName = "NumberOfPackagesReceivedGreaterThanZero";
            this.IfNprGreaterThanZero.Condition = ruleconditionreference7;
            this.IfNprGreaterThanZero.Name = "IfNprGreaterThanZero";
            // 
            // ActivityBind9
            // 
            ActivityBind9.Name = "PopulateFsaConsignmentHeader";
            ActivityBind9.Path = "NewFsaConsignment";
            // 
            // AddOsi
            // 
            this.AddOsi.Name = "AddOsi";
            // 
            // ActivityBind10
            // 
            ActivityBind10.Name = "PopulateMatchingErtsInventoryFoundFsaMessageActivity";
            ActivityBind10.Path = "SourceErtsInventory";
            this.AddOsi.SetBinding(
                AddOsiToFsaConsignmentActivity.FsaConsignmentToPopulateProperty,
                ((ActivityBind)(ActivityBind9)));
            this.AddOsi.SetBinding(
                AddOsiToFsaConsignmentActivity.SourceErtsInventoryProperty,
                ((ActivityBind)(ActivityBind10)));
            // 
            // AddNewGeneralMessagesToCollection
            // 
            this.AddNewGeneralMessagesToCollection.Name = "AddNewGeneralMessagesToCollection";
            this.AddNewGeneralMessagesToCollection.ExecuteCode += this.AddNewGeneralMessagesToReturnCollection;
            // 
            // ActivityBind11
            // 
            ActivityBind11.Name = "PopulateMatchingErtsInventoryFoundFsaMessageActivity";
            ActivityBind11.Path = "AirportCode";
            // 
            // ActivityBind12
            // 
            ActivityBind12.Name = "PopulateMatchingErtsInventoryFoundFsaMessageActivity";
            ActivityBind12.Path = "SourceFsrMessage.AirWaybillNumber";
            // 
            // CreateChildGenralMessagesForFsaMessage
            // 
            this.CreateChildGenralMessagesForFsaMessage.Name = "CreateChildGenralMessagesForFsaMessage";
            // 
            // ActivityBind13
            // 
            ActivityBind13.Name = "PopulateMatchingErtsInventoryFoundFsaMessageActivity";
            ActivityBind13.Path = "SourceFsrMessage.RecipientAddress";
            // 
            // ActivityBind14
            // 
            ActivityBind14.Name = "PopulateMatchingErtsInventoryFoundFsaMessageActivity";
            ActivityBind14.Path = "ShedCode";
            // 
            // ActivityBind15
            // 
            ActivityBind15.Name = "PopulateMatchingErtsInventoryFoundFsaMessageActivity";
            ActivityBind15.Path = "SourceErtsInventory";
            this.CreateChildGenralMessagesForFsaMessage.SetBinding(
                CreateChildGenralMessagesForFsaMessageActivity.AirWaybillNumberProperty,
                ((ActivityBind)(ActivityBind12)));
            this.CreateChildGenralMessagesForFsaMessage.SetBinding(
                CreateChildGenralMessagesForFsaMessageActivity.SenderAddressProperty,
                ((ActivityBind)(ActivityBind13)));
            this.CreateChildGenralMessagesForFsaMessage.SetBinding(
                CreateChildGenralMessagesForFsaMessageActivity.ShedCodeProperty,
                ((ActivityBind)(ActivityBind14)));
            this.CreateChildGenralMessagesForFsaMessage.SetBinding(
                CreateChildGenralMessagesForFsaMessageActivity.SourceErtsInventoryProperty,
                ((ActivityBind)(ActivityBind15)));
            this.CreateChildGenralMessagesForFsaMessage.SetBinding(
                CreateChildGenralMessagesForFsaMessageActivity.AirportCodeProperty,
                ((ActivityBind)(ActivityBind11)));

            // 
            // ActivityBind16
            // 
            ActivityBind16.Name = "PopulateMatchingErtsInventoryFoundFsaMessageActivity";
            ActivityBind16.Path = "SourceFsrMessage.SenderAddress";
            this.CreateChildGenralMessagesForFsaMessage.SetBinding(
                CreateChildGenralMessagesForFsaMessageActivity.RecipientAddressProperty, 
                ((ActivityBind)(ActivityBind16)));
            // 
            // CheckCustomsStatus
            // 
            this.CheckCustomsStatus.Activities.Add(this.IfCustomsStatusIsCc);
            this.CheckCustomsStatus.Name = "CheckCustomsStatus";
            // 
            // CheckNfdStatus
            // 
            this.CheckNfdStatus.Activities.Add(this.IfNominatedAgentCodeIsPopulated);
            this.CheckNfdStatus.Name = "CheckNfdStatus";
            // 
            // CheckDlvStatus
            // 
            this.CheckDlvStatus.Activities.Add(this.IfNpdGreaterThanZero);
            this.CheckDlvStatus.Name = "CheckDlvStatus";
            // 
            // CheckRcfStatus
            // 
            this.CheckRcfStatus.Activities.Add(this.IfNprGreaterThanZero);
            this.CheckRcfStatus.Name = "CheckRcfStatus";
            // 
            // NotUfoOrNprOnly
            // 
            this.NotUfoOrNprOnly.Activities.Add(this.AddOsi);
            codecondition4.Condition += this.CheckIsNprOnlyOrUfo;
            this.NotUfoOrNprOnly.Condition = codecondition4;
            this.NotUfoOrNprOnly.Name = "NotUfoOrNprOnly";
            // 
            // ElseErtsInventoryHasChildren
            // 
            this.ElseErtsInventoryHasChildren.Activities.Add(this.CreateChildGenralMessagesForFsaMessage);
            this.ElseErtsInventoryHasChildren.Activities.Add(this.AddNewGeneralMessagesToCollection);
            this.ElseErtsInventoryHasChildren.Name = "ElseErtsInventoryHasChildren";
            // 
            // IfErtsInventoryHasNoChildren
            // 
            this.IfErtsInventoryHasNoChildren.Activities.Add(this.CheckRcfStatus);
            this.IfErtsInventoryHasNoChildren.Activities.Add(this.CheckDlvStatus);
            this.IfErtsInventoryHasNoChildren.Activities.Add(this.CheckNfdStatus);
            this.IfErtsInventoryHasNoChildren.Activities.Add(this.CheckCustomsStatus);
            ruleconditionreference8.ConditionName = "HasErtsInventoryNoChildren";
            this.IfErtsInventoryHasNoChildren.Condition = ruleconditionreference8;
            this.IfErtsInventoryHasNoChildren.Name = "IfErtsInventoryHasNoChildren";
            // 
            // IsConsignmentUfoOrNprOnly
            // 
            this.IsConsignmentUfoOrNprOnly.Activities.Add(this.NotUfoOrNprOnly);
            this.IsConsignmentUfoOrNprOnly.Name = "IsConsignmentUfoOrNprOnly";
            // 
            // RouteErtsInventory
            // 
            this.RouteErtsInventory.Activities.Add(this.IfErtsInventoryHasNoChildren);
            this.RouteErtsInventory.Activities.Add(this.ElseErtsInventoryHasChildren);
            this.RouteErtsInventory.Name = "RouteErtsInventory";
            // 
            // ActivityBind17
            // 
            ActivityBind17.Name = "PopulateMatchingErtsInventoryFoundFsaMessageActivity";
            ActivityBind17.Path = "AirportCode";
            // 
            // ActivityBind18
            // 
            ActivityBind18.Name = "PopulateMatchingErtsInventoryFoundFsaMessageActivity";
            ActivityBind18.Path = "FsaMessageToPopulate";
            // 
            // PopulateFsaConsignmentHeader
            // 
            this.PopulateFsaConsignmentHeader.Name = "PopulateFsaConsignmentHeader";
            // 
            // ActivityBind19
            // 
            ActivityBind19.Name = "PopulateMatchingErtsInventoryFoundFsaMessageActivity";
            ActivityBind19.Path = "SourceErtsInventory";
            // 
            // ActivityBind20
            // 
            ActivityBind20.Name = "PopulateMatchingErtsInventoryFoundFsaMessageActivity";
            ActivityBind20.Path = "SourceFsrMessage";
            this.PopulateFsaConsignmentHeader.SetBinding(
                PopulateFsaConsignmentHeaderActivity.SourceFsrMessageProperty,
                ((ActivityBind)(ActivityBind20)));
            this.PopulateFsaConsignmentHeader.SetBinding(
                PopulateFsaConsignmentHeaderActivity.FsaMessageToPopulateProperty,
                ((ActivityBind)(ActivityBind18)));
            this.PopulateFsaConsignmentHeader.SetBinding(
                PopulateFsaConsignmentHeaderActivity.SourceErtsInventoryProperty,
                ((ActivityBind)(ActivityBind19)));
            this.PopulateFsaConsignmentHeader.SetBinding(
                PopulateFsaConsignmentHeaderActivity.AirportCodeProperty, 
                ((ActivityBind)(ActivityBind17)));
            // 
            // PopulateMatchingErtsInventoryFoundFsaMessageActivity
            // 
            this.Activities.Add(this.PopulateFsaConsignmentHeader);
            this.Activities.Add(this.RouteErtsInventory);
            this.Activities.Add(this.IsConsignmentUfoOrNprOnly);
            this.Name = "PopulateMatchingErtsInventoryFoundFsaMessageActivity";
            this.CanModifyActivities = false;
        }

        #endregion

        #region Private Activties

        /// <summary>
        /// Creates the child genral messages for FSA  message.
        /// </summary>
        private CreateChildGenralMessagesForFsaMessageActivity
            CreateChildGenralMessagesForFsaMessage;

        /// <summary>
        /// Adds the DLV status to FSA consignment.
        /// </summary>
        private AddDlvStatusToFsaConsignmentActivity AddDlvStatusToFsaConsignment;

        /// <summary>
        /// Adds the NFD status to FSA consignmnet.
        /// </summary>
        private AddNfdStatusToFsaConsignmentActivity AddNfdStatusToFsaConsignment;

        /// <summary>
        /// Adds the osi to FSA consignment.
        /// </summary>
        private AddOsiToFsaConsignmentActivity AddOsi;

        /// <summary>
        /// Adds the CCD status to FSA consignment.
        /// </summary>
        private AddCcdStatusToFsaConsignmentActivity AddCcdStatusToFsaConsignment;

        /// <summary>
        /// Adds the RCF status to FSA consignment.
        /// </summary>
        private AddRcfStatusToFsaConsignmentActivity AddRcfStatusToFsaConsignment;

        /// <summary>
        /// The add new general messages to collection.
        /// </summary>
        private CodeActivity AddNewGeneralMessagesToCollection;

        /// <summary>
        /// The ELSE ERTS inventory has children.
        /// </summary>
        private IfElseBranchActivity ElseErtsInventoryHasChildren;

        /// <summary>
        /// The IF ERTS inventory has no children.
        /// </summary>
        private IfElseBranchActivity IfErtsInventoryHasNoChildren;

        /// <summary>
        /// The IF customs status is cc.
        /// </summary>
        private IfElseBranchActivity IfCustomsStatusIsCc;

        /// <summary>
        /// The IF nominated agent code is populated.
        /// </summary>
        private IfElseBranchActivity IfNominatedAgentCodeIsPopulated;

        /// <summary>
        /// The IF NPD greater than zero.
        /// </summary>
        private IfElseBranchActivity IfNpdGreaterThanZero;

        /// <summary>
        /// The IF NPR greater than zero.
        /// </summary>
        private IfElseBranchActivity IfNprGreaterThanZero;

        /// <summary>
        /// The NOT ufo or npr only.
        /// </summary>
        private IfElseBranchActivity NotUfoOrNprOnly;

        /// <summary>
        /// The check DLV status.
        /// </summary>
        private IfElseActivity CheckDlvStatus;

        /// <summary>
        /// The check NFD status.
        /// </summary>
        private IfElseActivity CheckNfdStatus;

        /// <summary>
        /// The check customs status.
        /// </summary>
        private IfElseActivity CheckCustomsStatus;

        /// <summary>
        /// The check RCF status.
        /// </summary>
        private IfElseActivity CheckRcfStatus;

        /// <summary>
        /// The route ERTS inventory.
        /// </summary>
        private IfElseActivity RouteErtsInventory;

        /// <summary>
        /// The is consignment ufo or npr only.
        /// </summary>
        private IfElseActivity IsConsignmentUfoOrNprOnly;

        /// <summary>
        /// The populate FSA consignment header.
        /// </summary>
        private PopulateFsaConsignmentHeaderActivity PopulateFsaConsignmentHeader;

        #endregion

        #region Private Functions

        /// <summary>
        /// Ensures that the required properties of the activity are bound or populated.
        /// </summary>
        private class PopulateMatchingErtsInventoryFoundFsaMessageValidator : ActivityValidator
        {
            #region Public Methods

            /// <summary>
            /// Validates the properties.
            /// </summary>
            /// <param name="manager">The validation manager.</param>
            /// <param name="obj">The object being validated.</param>
            /// <returns>
            /// Returns a <see cref="ValidationErrorCollection"/> containing the validation errors.
            /// </returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // The validation manager passes obj untyped. Any other activity type is treated as
                // misuse and throws instead of adding a validation error.
                var activity = obj as PopulateMatchingErtsInventoryFoundFsaMessageActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(
                        string.Format(
                            WorkflowStringResources.InvalidActivityType,
                            obj.GetType(),
                            typeof(PopulateMatchingErtsInventoryFoundFsaMessageActivity)));
                }

                // Base errors are collected first, and each property check below adds to this same
                // collection.
                var validationErrorCollection =
                    base.ValidateProperties(manager, obj);

                // The property checks run only when the activity has a parent, that is, when it
                // sits inside another composite. Validated alone as a root, it reports only the
                // base errors.
                if (activity.Parent != null)
                {
                    // Each check adds at most one error and leaves the collection alone when its
                    // input is present.
                    CheckAirportCode(activity, validationErrorCollection);
                    CheckDestinationProcessUri(activity, validationErrorCollection);
                    CheckErtsInventory(activity, validationErrorCollection);
                    CheckFsaMessageToPopulate(activity, validationErrorCollection);
                    CheckShedCode(activity, validationErrorCollection);
                    CheckSourceErtsInventory(activity, validationErrorCollection);
                    CheckSourceFsrMessage(activity, validationErrorCollection);
                }

                // An empty collection means the activity passed validation.
                return validationErrorCollection;
            }

            #endregion

            #region Check Methods

            /// <summary>
            /// For strings, both null and empty count as missing. An error is added only if no
            /// binding exists either, so a bound property passes even when its value is empty at
            /// design time.
            /// </summary>
            private static void CheckAirportCode(
                PopulateMatchingErtsInventoryFoundFsaMessageActivity activity,
                ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.AirportCode) &&
                    activity.GetBinding(PopulateMatchingErtsInventoryFoundFsaMessageActivity.AirportCodeProperty) == null)
                {
                    // The property name is read from the lambda instead of a literal, so renaming
                    // the property keeps the error text and target in step.
                    var propertyActivityName = activity.GetMemberName(x => x.AirportCode);
                    var message = string.Format(
                        WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString,
                        propertyActivityName);
                    // Every check here uses error number 5001. The false argument marks it as an
                    // error rather than a warning, and the property name lets the designer point
                    // at the property at fault.
                    var validationError = new ValidationError(message, 5001, false, propertyActivityName);
                    errors.Add(validationError);
                }
            }

            /// <summary>
            /// Non-string inputs count as missing only when they are null and unbound. There is no
            /// emptiness test.
            /// </summary>
            private static void CheckDestinationProcessUri(
                PopulateMatchingErtsInventoryFoundFsaMessageActivity activity,
                ValidationErrorCollection errors)
            {
                // Uses the not-null message resource instead of the populated-string one used for
                // AirportCode and ShedCode.
                if (activity.DestinationProcessUri == null &&
                    activity.GetBinding(
                        PopulateMatchingErtsInventoryFoundFsaMessageActivity.DestinationProcessUriProperty) == null)
                {
                    var propertyActivityName = activity.GetMemberName(x => x.DestinationProcessUri);
                    var message = string.Format(
                        WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                        propertyActivityName);
                    var validationError = new ValidationError(message, 5001, false, propertyActivityName);
                    errors.Add(validationError);
                }
            }

            /// <summary>
            /// Tests SourceErtsInventory, the summary that every condition handler and indicator
            /// loads the full inventory from.
            /// </summary>
            private static void CheckErtsInventory(
                PopulateMatchingErtsInventoryFoundFsaMessageActivity activity,
                ValidationErrorCollection errors)
            {
                if (activity.SourceErtsInventory == null &&
                    activity.GetBinding(PopulateMatchingErtsInventoryFoundFsaMessageActivity.SourceErtsInventoryProperty)
                    == null)
                {
                    var propertyActivityName = activity.GetMemberName(x => x.SourceErtsInventory);
                    var message = string.Format(
                        WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                        propertyActivityName);
                    var validationError = new ValidationError(message, 5001, false, propertyActivityName);
                    errors.Add(validationError);
                }
            }

            /// <summary>
            /// The header activity needs this message as its target, so it must be set or bound for
            /// the header step to have anything to fill.
            /// </summary>
            private static void CheckFsaMessageToPopulate(
                PopulateMatchingErtsInventoryFoundFsaMessageActivity activity,
                ValidationErrorCollection errors)
            {
                if (activity.FsaMessageToPopulate == null &&
                    activity.GetBinding(
                        PopulateMatchingErtsInventoryFoundFsaMessageActivity.FsaMessageToPopulateProperty) == null)
                {
                    var propertyActivityName = activity.GetMemberName(x => x.FsaMessageToPopulate);
                    var message = string.Format(
                        WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                        propertyActivityName);
                    var validationError = new ValidationError(message, 5001, false, propertyActivityName);
                    errors.Add(validationError);
                }
            }

            /// <summary>
            /// Follows the same null-or-empty rule as CheckAirportCode, because ShedCode is also a
            /// string.
            /// </summary>
            private static void CheckShedCode(
                PopulateMatchingErtsInventoryFoundFsaMessageActivity activity,
                ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.ShedCode) &&
                    activity.GetBinding(PopulateMatchingErtsInventoryFoundFsaMessageActivity.ShedCodeProperty) == null)
                {
                    var propertyActivityName = activity.GetMemberName(x => x.ShedCode);
                    var message = string.Format(
                        WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString,
                        propertyActivityName);
                    var validationError = new ValidationError(message, 5001, false, propertyActivityName);
                    errors.Add(validationError);
                }
            }

            /// <summary>
            /// The header and the child-message creator both draw from this message, the creator
            /// through its address and air waybill paths.
            /// </summary>
            private static void CheckSourceFsrMessage(
                PopulateMatchingErtsInventoryFoundFsaMessageActivity activity,
                ValidationErrorCollection errors)
            {
                if (activity.SourceFsrMessage == null &&
                    activity.GetBinding(PopulateMatchingErtsInventoryFoundFsaMessageActivity.SourceFsrMessageProperty) ==
                    null)
                {
                    var propertyActivityName = activity.GetMemberName(x => x.SourceFsrMessage);
                    var message = string.Format(
                        WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                        propertyActivityName);
                    var validationError = new ValidationError(message, 5001, false, propertyActivityName);
                    errors.Add(validationError);
                }
            }

            /// <summary>
            /// Tests SourceErtsInventory with the not-null rule, reporting it under the
            /// SourceErtsInventory property name.
            /// </summary>
            private static void CheckSourceErtsInventory(
                PopulateMatchingErtsInventoryFoundFsaMessageActivity activity,
                ValidationErrorCollection errors)
            {
                if (activity.SourceErtsInventory == null &&
                    activity.GetBinding(PopulateMatchingErtsInventoryFoundFsaMessageActivity.SourceErtsInventoryProperty)
                    == null)
                {
                    var propertyActivityName = activity.GetMemberName(x => x.SourceErtsInventory);
                    var message = string.Format(
                        WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                        propertyActivityName);
                    var validationError = new ValidationError(message, 5001, false, propertyActivityName);
                    errors.Add(validationError);
                }
            }

            #endregion
        }

        #endregion
    }
}
