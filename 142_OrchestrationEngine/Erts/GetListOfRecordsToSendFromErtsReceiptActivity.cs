namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Collections.ObjectModel;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.Service.Contracts;
    using FensaFen.Persistence;
    using System.Diagnostics;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Design;

    #endregion

    #region Class Declaration

    /// <summary>
    /// Creates a list of ERTS InventoryId's taken from ERTS Receipt row
    /// passed in with Transmission Required flag set true up to 180 days.
    /// </summary>
    /// <example>
    /// <strong>Specify the following properties of this action:</strong>
    ///     <para><list type = "bullet">
    ///         <item><ErtsReceiptSummary> - ERTS Receipt row summary for ERTS being processed </ErtsReceiptSummary></item>
    ///     </list></para>
    /// </example>
    [ActivityValidator(typeof (GetListOfRecordsToSendFromErtsReceiptActivity.GetListOfRecordsToSendFromErtsReceiptActivityValidator))]
    public class GetListOfRecordsToSendFromErtsReceiptActivity : Activity
    {
        #region Private Variables

        private readonly Collection<Guid> m_RecordIdsToSend =
            new Collection<Guid>();
        #endregion
        #region Activity Property Declarations

        #region ErtsReceiptSummaryProperty Property

        /// <summary>
        /// The ERTS Receipt being processed.
        /// </summary>
        /// <value>
        /// Summary of the ERTS receipt to be processed.
        /// </value>
        public static readonly DependencyProperty ErtsReceiptSummaryProperty =
            DependencyProperty.Register(
                CYRETIX.Common.Utilities.GetMemberName
                    <GetListOfRecordsToSendFromErtsReceiptActivity>(
                    x => x.ErtsReceiptSummary),
                typeof (BusinessObjectSummary),
                typeof (GetListOfRecordsToSendFromErtsReceiptActivity));

        /// <summary>
        /// Description for ErtsReceiptSummaryProperty.
        /// </summary>
        public BusinessObjectSummary ErtsReceiptSummary
        {
            get
            {
                return
                    ((BusinessObjectSummary)
                     (base.GetValue(ErtsReceiptSummaryProperty)));
            }
            set { base.SetValue(ErtsReceiptSummaryProperty, value); }
        }
        #endregion
        #region ErtsInventoryId Property

        /// <summary>
        /// Collection of ErtsInventoryIds for ERTS FRC submission
        /// </summary>
        /// <value>The Id's in coll</value>
        public ReadOnlyCollection<Guid> ErtsInventoryIdsToSend
        {
            get { return new ReadOnlyCollection<Guid>(m_RecordIdsToSend); }
        }
        #endregion
        #endregion
        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public GetListOfRecordsToSendFromErtsReceiptActivity()
        {
            InitializeComponent();
        }
        #endregion

        #region Execute

        /// <summary>
        /// Add ErtsInventoryId's from the passed in ErtsReceipt
        /// with the Transmission Required flag set if the CreatedDate
        /// is less than 180 days.
        /// </summary>
        /// <param name="executionContext">
        /// Workflow execution context.
        /// </param>
        /// <returns>
        /// Always returns ActivityExecutionStatus.Closed
        /// </returns>
        protected override ActivityExecutionStatus Execute(
            ActivityExecutionContext executionContext)
        {
            // Ensure that the Entity Summary is defined.
            Guard.Check.PropertyNotNull(
                ErtsReceiptSummary,
                this.GetMemberName(x => x.ErtsReceiptSummary));

            // Now load the receipt using the specified summary.
            PersistenceManager persistenceManager =
                new PersistenceManagerFactory().CreatePersistenceManager();
            ErtsReceipt ertsRcpt = ErtsReceiptSummary.GetBusinessObject(
                persistenceManager) as ErtsReceipt;
            Guard.Check.ValidBusinessObject<ErtsReceipt>(ertsRcpt);
            // loop thru ert invs from the rcpt
            IEnumerable<ErtsInventory> ertsInvs = ertsRcpt.ErtsInventoryReceipts.Select(
                inventoryReceipt => inventoryReceipt.ErtsInventory).ToList();
            foreach (ErtsInventory ertsInv in ertsInvs)
            {
                // if the inventory has the frc flag set
                // and has not been added to the coll
                if (ertsInv.FrcTransmissionRequired)
                {
                    // and if the created date is within the last 180 days
                    if (ertsInv.CreatedOn > DateTime.Now.AddDays(-180))
                        if (m_RecordIdsToSend.Contains(ertsInv.ErtsInventoryID)==false)
                        {
                            // add the inventoryid to the list
                            m_RecordIdsToSend.Add(ertsInv.ErtsInventoryID);
                        }
                }
                // check the parent chain as well
                CheckParentForTransmissionRequest(ertsInv);
            }
            return ActivityExecutionStatus.Closed;
        }

        private void CheckParentForTransmissionRequest(
            ErtsInventory ertsInventory)
        {
            // the ert's parent is the sig or amp it was cloned from
            if (ertsInventory.ParentErtsInventory.IsBusinessObjectNull() ||
                ertsInventory.ParentErtsInventory.FrcTransmissionRequired == false)
                return;
            // and if the created date is within the last 180 days
            if ((m_RecordIdsToSend.Contains(
                     ertsInventory.ParentErtsInventory.ErtsInventoryID) == false)
                && (ertsInventory.ParentErtsInventory.CreatedOn >
                    DateTime.Now.AddDays(-180)))
                m_RecordIdsToSend.Add(
                    ertsInventory.ParentErtsInventory.
                        ErtsInventoryID);
            CheckParentForTransmissionRequest(
                ertsInventory.ParentErtsInventory);   
        }
        #endregion

        #region Validation

        class GetListOfRecordsToSendFromErtsReceiptActivityValidator
            : ActivityValidator
        {
            /// <summary>
            /// Validates activity properties.
            /// </summary>
            /// <param name="manager">
            /// Validation manager for this validation.
            /// </param>
            /// <param name="obj">
            /// Object to validate.
            /// </param>
            public override ValidationErrorCollection ValidateProperties(
                ValidationManager manager, object obj)
            {
                // Verify that the "obj" is actually of the proper type.
                GetListOfRecordsToSendFromErtsReceiptActivity activity =
                    obj as GetListOfRecordsToSendFromErtsReceiptActivity;
                if (activity == null)
                    throw new InvalidOperationException(
                        String.Format(
                            CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.
                                InvalidActivityType,
                            obj.GetType(),
                            typeof (
                                GetListOfRecordsToSendFromErtsReceiptActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckErtsReceiptSummary(activity, errors);
                }
                return errors;
            }
        }

        /// <summary>
        /// Checks that the ErtsReceiptSummary property is specified. 
        /// </summary>
        /// <param name="activity">
        /// The activity to check.
        /// </param>
        /// <param name="errors">
        /// The validation error collection.
        /// </param>
        private static void CheckErtsReceiptSummary(
            GetListOfRecordsToSendFromErtsReceiptActivity activity,
            ValidationErrorCollection errors)
        {
            if ((activity.ErtsReceiptSummary == null) &&
                (activity.GetBinding(ErtsReceiptSummaryProperty) == null))
            {
                string propName = activity.GetMemberName(
                    x => x.ErtsReceiptSummary);
                ValidationError err =
                    new ValidationError(
                        String.Format(
                            WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                            propName),
                        5001,
                        false,
                        propName);
                errors.Add(err);
            }
        }

        #endregion

        #region Designer Generated Code

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "GetListOfRecordsToSendFromErtsReceiptActivity";
        }

        #endregion
    }

    #endregion
}
