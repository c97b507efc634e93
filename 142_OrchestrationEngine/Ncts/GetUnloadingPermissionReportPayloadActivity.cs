/*
 * Loads an NCTS declaration through the business object summary bound to this workflow activity,
 * maps it to unloading permission report data and puts that data, serialized as XML, in ReportXml.
 * Execute checks that the summary is present, resolves the declaration with a new persistence
 * manager, maps and serializes it, and returns Closed in a single pass. A nested validator,
 * attached through the ActivityValidator attribute, adds an error during workflow validation when
 * the summary is neither set nor bound.
 */
#region

using System;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Domain.Reports;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Mapping;
using FensaFen.Persistence;
using PostSharp.Aspects;

#endregion

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts
{
    /// <summary>
    /// GetUnloadingPermissionReportPayloadActivity
    /// </summary>
    [ActivityValidator(typeof(GetUnloadingPermissionReportPayloadActivityValidator))]
    public partial class GetUnloadingPermissionReportPayloadActivity : Activity
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public GetUnloadingPermissionReportPayloadActivity()
        {
            InitializeComponent();
        }
        #endregion

        #region Dependency Properties

        /// <summary>
        /// Registered as a dependency property so the summary can be bound to another activity's
        /// output. The name comes from a property expression, so it follows renames of the
        /// property.
        /// </summary>
        public static readonly DependencyProperty NctsDeclarationBusinessObjectSummaryProperty = DependencyProperty.Register(
           Utilities.GetMemberName<GetUnloadingPermissionReportPayloadActivity>(x => x.NctsDeclarationBusinessObjectSummary), typeof(BusinessObjectSummary), typeof(GetUnloadingPermissionReportPayloadActivity));

        public BusinessObjectSummary NctsDeclarationBusinessObjectSummary
        {
            get
            {
                return (BusinessObjectSummary)base.GetValue(NctsDeclarationBusinessObjectSummaryProperty);
            }
            set
            {
                this.SetValue(NctsDeclarationBusinessObjectSummaryProperty, value);
            }
        }
        
        /// <summary>
        /// This is a plain property rather than a dependency property. It stays null until Execute
        /// has run.
        /// </summary>
        public string ReportXml { get; set; }
        #endregion
        #region Execute Method

        /// <summary>
        /// Executes the Workflow
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Stops before any persistence work when no summary was set or delivered by a binding
            // at run time.
            CYRETIX.Common.Guard.Check.PropertyNotNull(NctsDeclarationBusinessObjectSummary, this.GetMemberName(activity => activity.NctsDeclarationBusinessObjectSummary));
            
            var pm = new PersistenceManagerFactory().CreatePersistenceManager();
            // The as-cast gives null when the summary refers to some other kind of business
            // object. That result is checked on the next line before any mapping happens.
            var declaration = this.NctsDeclarationBusinessObjectSummary.GetBusinessObject(pm) as NctsDeclaration;
            CYRETIX.Common.Guard.Check.ValidBusinessObject<NctsDeclaration>(declaration);

            var mapper = new MapUnloadingPermissionObject();
            var reportData = mapper.GetReportData(declaration, String.Empty);
            var xmlSerializer = new XmlSerialization();
            this.ReportXml = xmlSerializer.SerializeObjectToXml(reportData);

            // Closed reports that the work finished synchronously, with nothing left pending.
            return ActivityExecutionStatus.Closed;
        }
        #endregion

        #region Validation

        private class GetUnloadingPermissionReportPayloadActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetUnloadingPermissionReportPayloadActivity;
                // The validator is attached only through this class's attribute, so any other
                // object type means misuse. That case throws instead of becoming a validation
                // error.
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetUnloadingPermissionReportPayloadActivity)));
                }

                var baseErrors = base.ValidateProperties(manager, obj);

                // Only activities that sit inside a parent are checked for the summary. A
                // standalone activity passes with just the base errors.
                if (activity.Parent != null)
                {
                    CheckNctsDeclarationBusinessObjectSummary(activity, baseErrors);
                }

                return baseErrors;
            }

            private static void CheckNctsDeclarationBusinessObjectSummary(GetUnloadingPermissionReportPayloadActivity activity, ValidationErrorCollection errors)
            {
                // Either a literal value or an ActivityBind satisfies the rule. The error carries
                // code 5001 and the property name so the designer can point at the property.
                if (activity.NctsDeclarationBusinessObjectSummary == null && activity.GetBinding(NctsDeclarationBusinessObjectSummaryProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.NctsDeclarationBusinessObjectSummary);
                    var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001) { PropertyName = memberName };
                    errors.Add(error);
                }
            }
        }
        #endregion
    }
}
