using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Xml.Linq;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl
{
    [ActivityValidator(typeof(UpdatePrintObjectJobReferenceFromEntityActivity.UpdatePrintObjectJobReferenceFromEntityActivityValidator))]
    public class UpdatePrintObjectJobReferenceFromEntityActivity : Activity
    {
        [NonSerialized] private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);


        public static readonly DependencyProperty BusinessObjectSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<UpdatePrintObjectJobReferenceFromEntityActivity>(x => x.BusinessObjectSummary),
                                        typeof (BusinessObjectSummary),
                                        typeof (UpdatePrintObjectJobReferenceFromEntityActivity));

        public static readonly DependencyProperty PrintObjectProperty =
            DependencyProperty.Register(Utilities.GetMemberName<UpdatePrintObjectJobReferenceFromEntityActivity>(x => x.PrintObject),
                                        typeof(object),
                                        typeof(UpdatePrintObjectJobReferenceFromEntityActivity));


        public BusinessObjectSummary BusinessObjectSummary
        {
            get { return (BusinessObjectSummary)GetValue(BusinessObjectSummaryProperty); }
            set { SetValue(BusinessObjectSummaryProperty, value); }
        }

        public object PrintObject
        {
            get { return GetValue(PrintObjectProperty); }
            set { SetValue(PrintObjectProperty, value); }
        }


        private object _updatedPrintObject;
        public object UpdatedPrintObject
        {
            get { return _updatedPrintObject; }
            private set { _updatedPrintObject = value; }
        }

        public UpdatePrintObjectJobReferenceFromEntityActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(BusinessObjectSummary,
                                  this.GetMemberName(x => x.BusinessObjectSummary));
            Check.PropertyNotNull(PrintObject,
                                  this.GetMemberName(x => x.PrintObject));

            var printObject = PrintObject is string ? XDocument.Parse(PrintObject as string) : PrintObject as XDocument;
            if (printObject == null)
            {
                UpdatedPrintObject = PrintObject;
                return ActivityExecutionStatus.Closed;
            }

            var reportTypeElement = (from element in printObject.Descendants("reportType") select element).FirstOrDefault();
            if (reportTypeElement == null)
            {
                Logger.Debug("reportType element missing from XDocument.");
                UpdatedPrintObject = PrintObject;
                return ActivityExecutionStatus.Closed;
            }

            SetJobReferenceFromEntity(reportTypeElement);

            UpdatedPrintObject = printObject.ToString();
            return ActivityExecutionStatus.Closed;
        }

        private void SetJobReferenceFromEntity(XElement headerElement)
        {
            var pm = new PersistenceManagerFactory().CreatePersistenceManager();
            var businessObject = BusinessObjectSummary.GetBusinessObject(pm);

            if (businessObject is JobHeader)
                PopulateFromJobHeader(businessObject as JobHeader, headerElement);
            else if (businessObject is DepHeader)
                PopulateFromDepHeader(businessObject as DepHeader, headerElement);
            else if (businessObject is Declaration)
                PopulateFromDeclaration(businessObject as Declaration, headerElement);
            else if (businessObject is AgentInventory)
                PopulateFromAgentInventory(businessObject as AgentInventory, headerElement);
            else if (businessObject is ErtsInventory)
                PopulateFromErtsInventory(businessObject as ErtsInventory, headerElement);
            else if (businessObject is Shipment)
                PopulateFromShipment(businessObject as Shipment, headerElement);
            else if (businessObject is Consolidation)
                PopulateFromConsolidation(businessObject as Consolidation, headerElement);
        }

        private static void PopulateFromConsolidation(Consolidation consolidation, XElement headerElement)
        {
            var ucrAttribute = GetMasterUcrAttribute(headerElement);
            ucrAttribute.Value = consolidation.MasterUcr;
        }

        private static void PopulateFromShipment(Shipment shipment, XElement headerElement)
        {
            var ucrAttribute = GetMasterUcrAttribute(headerElement);
            ucrAttribute.Value = shipment.MasterUcr;
        }

        private static void PopulateFromErtsInventory(ErtsInventory ertsInventory, XElement headerElement)
        {
            if (ertsInventory.AgentInventory.IsBusinessObjectNull())
            {
            }
            else
                PopulateFromAgentInventory(ertsInventory.AgentInventory, headerElement);
        }

        private static void PopulateFromAgentInventory(AgentInventory agentInventory, XElement headerElement)
        {
            if (agentInventory.JobHeader.IsBusinessObjectNull())
            {
            }
            else
                PopulateFromJobHeader(agentInventory.JobHeader, headerElement);
        }

        private static void PopulateFromDeclaration(Declaration declaration, XElement headerElement)
        {
            if (declaration.JobHeader.IsBusinessObjectNull())
            {
            }
            else
                PopulateFromJobHeader(declaration.JobHeader, headerElement);
        }

        private static void PopulateFromDepHeader(DepHeader depHeader, XElement headerElement)
        {
            if (depHeader.Declaration.JobHeader.IsBusinessObjectNull())
            {
            }
            else
                PopulateFromJobHeader(depHeader.Declaration.JobHeader, headerElement);
        }

        private static void PopulateFromJobHeader(JobHeader jobHeader, XElement element)
        {
            var ucrAttribute = GetJobReferenceAttribute(element);
            ucrAttribute.Value = jobHeader.JobReference;
        }

        private static XAttribute GetJobReferenceAttribute(XElement headerElement)
        {
            var element = (from item in headerElement.Descendants("jobReference") select item).FirstOrDefault();
            if (element == null)
            {
                var jobReferenceAttribute = new XAttribute("value", string.Empty);
                var jobReferenceElement = new XElement("jobReference", jobReferenceAttribute);
                headerElement.Add(jobReferenceElement);
                return jobReferenceAttribute;
            }

            var attribute = (from item in element.Attributes("value") select item).FirstOrDefault();
            if (attribute == null)
            {
                var jobReferenceAttribute = new XAttribute("value", string.Empty);
                element.Add(jobReferenceAttribute);
                return jobReferenceAttribute;
            }

            return attribute;
        }

        private static XAttribute GetMasterUcrAttribute(XElement element)
        {
            var masterUcrElement = (from item in element.Descendants("masterUcr") select item).FirstOrDefault();
            if (masterUcrElement == null)
            {
                var masterUcrAttribute = new XAttribute("value", string.Empty);
                var masterUcrElement2 = new XElement("masterUcr", masterUcrAttribute);
                element.Add(masterUcrElement2);
                return masterUcrAttribute;
            }

            var attribute = (from item in masterUcrElement.Attributes("value") select item).FirstOrDefault();
            if (attribute == null)
            {
                var masterUcrAttribute = new XAttribute("value", string.Empty);
                masterUcrElement.Add(masterUcrAttribute);
                return masterUcrAttribute;
            }

            return attribute;
        }

        #region Component Designer generated code

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "UpdatePrintObjectJobReferenceFromEntityActivity";
        }

        #endregion

        #region Nested type: UpdatePrintObjectJobReferenceFromEntityActivityValidator

        private class UpdatePrintObjectJobReferenceFromEntityActivityValidator : ActivityValidator
        {
            #region Public methods

            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as UpdatePrintObjectJobReferenceFromEntityActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
                                                                      obj.GetType(),
                                                                      typeof (UpdatePrintObjectJobReferenceFromEntityActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckBusinessObjectSummary(activity, errors);
                    CheckPrintObject(activity, errors);
                }


                return errors;
            }

            #endregion

            #region Private methods

            private static void CheckBusinessObjectSummary(UpdatePrintObjectJobReferenceFromEntityActivity activity,
                                                           ValidationErrorCollection errors)
            {
                if (activity.BusinessObjectSummary == null && activity.GetBinding(BusinessObjectSummaryProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.BusinessObjectSummary);

                    var validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);

                    errors.Add(validationError);
                }
            }

            private static void CheckPrintObject(UpdatePrintObjectJobReferenceFromEntityActivity activity,
                                                 ValidationErrorCollection errors)
            {
                if (activity.PrintObject == null && activity.GetBinding(PrintObjectProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.PrintObject);

                    var validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);

                    errors.Add(validationError);
                }
            }

            #endregion
        }

        #endregion
    }
}
