using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using Activity = System.Workflow.ComponentModel.Activity;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job
{
    [Serializable]
    [ActivityValidator(typeof(SerializableJobHeaderPropertiesActivity.SerialializableJobHeaderPropertiesActivityValidator))]
    public class SerializableJobHeaderPropertiesActivity : Activity
    {
        [NonSerialized] private static readonly ILoggingService Logger
            = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty JobSummaryProperty
            = DependencyProperty.Register(
                Utilities.GetMemberName<SerializableJobHeaderPropertiesActivity>(x => x.JobSummary),
                typeof (BusinessObjectSummary), typeof (SerializableJobHeaderPropertiesActivity));



        private Guid _jobHeaderId;
        private Guid _shipmentId;
        private Guid _consolidationId;
        private DateTime? _masterUcrClosedDate;
        private bool _isMasterUcrAlreadyClosed;
        private string _declarationUcr;
        private string _declarationUcrPartNumber;
        private string _masterUcr;

        public BusinessObjectSummary JobSummary
        {
            get { return (BusinessObjectSummary) GetValue(JobSummaryProperty); }
            set { SetValue(JobSummaryProperty, value); }
        }

        public Guid JobHeaderId
        {
            get { return _jobHeaderId; }
            private set { _jobHeaderId = value; }
        }

        public Guid ShipmentId
        {
            get { return _shipmentId; }
            private set { _shipmentId = value; }
        }

        public Guid ConsolidationId
        {
            get { return _consolidationId; }
            private set { _consolidationId = value; }
        }

        public bool IsPartOfConsolidation
        {
            get { return ConsolidationId != Guid.Empty; }
        }

        public bool IsAssociatedToShipment
        {
            get { return ShipmentId != Guid.Empty; }
        }

        public DateTime? MasterUcrClosedDate
        {
            get { return _masterUcrClosedDate; }
            private set { _masterUcrClosedDate = value; }
        }

        public bool IsMasterUcrAlreadyClosed
        {
            get { return _isMasterUcrAlreadyClosed; }
            private set { _isMasterUcrAlreadyClosed = value; }
        }

        public string DeclarationUcr
        {
            get { return _declarationUcr; }
            private set { _declarationUcr = value; }
        }

        public string DeclarationUcrPartNumber
        {
            get { return _declarationUcrPartNumber; }
            private set { _declarationUcrPartNumber = value; }
        }

        public string MasterUcr
        {
            get { return _masterUcr; }
            private set { _masterUcr = value; }
        }



        public SerializableJobHeaderPropertiesActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(
            ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(JobSummary, this.GetMemberName(x => x.JobSummary));

            try
            {
                Logger.Debug("About to create persistence manager connection");
                var ipm = new PersistenceManagerFactory().CreatePersistenceManager();
                Logger.Debug("About to get job header business object");
                var jobHeader = JobSummary.GetBusinessObject(ipm) as JobHeader;

                Guard.Check.ValidBusinessObject(jobHeader);

                Logger.Debug("About to expose jobheader properties");
                ExposeJobHeaderProperties(jobHeader);
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        private void ExposeJobHeaderProperties(JobHeader jobHeader)
        {         
            JobHeaderId = jobHeader.JobHeaderID;

            if (jobHeader.JobType.IsExport)
            {
                var liveDeclaration = jobHeader.Declarations.Where(liveDeclaration => !liveDeclaration.IsDeleted)
                    .DefaultIfEmpty(null).FirstOrDefault();

                if (!BusinessObjectFunctions.IsBusinessObjectNull(liveDeclaration))
                {
                    DeclarationUcr = liveDeclaration.SadHeader.DeclarationUcr;
                    DeclarationUcrPartNumber = liveDeclaration.SadHeader.DeclartionUcrPartNumber;
                }
            }


            if (!BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.Shipment))
            {
                ShipmentId = jobHeader.Shipment.ShipmentID;
                MasterUcrClosedDate = jobHeader.Shipment.MasterUcrCloseDateTime;
                IsMasterUcrAlreadyClosed = jobHeader.Shipment.MasterUcrCloseDateTime.HasValue;
                MasterUcr = jobHeader.Shipment.MasterUcr;

                if (!BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.Shipment.Consolidation))
                {
                    MasterUcrClosedDate = jobHeader.Shipment.Consolidation.MasterUcrCloseDateTime;
                    IsMasterUcrAlreadyClosed = jobHeader.Shipment.Consolidation.MasterUcrCloseDateTime.HasValue;
                    ConsolidationId = jobHeader.Shipment.Consolidation.ConsolidationID;
                    MasterUcr = jobHeader.Shipment.Consolidation.MasterUcr;
                }
            }     
        }

        #region private class SerialializableJobHeaderPropertiesActivityValidator : ActivityValidator

        private class SerialializableJobHeaderPropertiesActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                SerializableJobHeaderPropertiesActivity cv = obj as SerializableJobHeaderPropertiesActivity;

                if (cv == null)
                    throw new InvalidOperationException(
                        string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                            typeof (SerializableJobHeaderPropertiesActivity)));

                var validationErrorCollection = base.ValidateProperties(manager, obj);

                if (cv.Parent != null)
                {
                    CheckJobSummary(cv, validationErrorCollection);
                }

                return validationErrorCollection;
            }

            private static void CheckJobSummary(SerializableJobHeaderPropertiesActivity activity,
                ValidationErrorCollection errors)
            {
                if (activity.JobSummary == null &&
                    activity.GetBinding(JobSummaryProperty) == null)
                {
                    var propertyToCheck = activity.GetMemberName(x => x.JobSummary);

                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyToCheck), 5001,
                        false, propertyToCheck);

                    errors.Add(error);
                }
            }
        }

        #endregion

        #region Component Designer generated code

        [DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "SerializableJobHeaderPropertiesActivity";
        }

        #endregion
    }
}
