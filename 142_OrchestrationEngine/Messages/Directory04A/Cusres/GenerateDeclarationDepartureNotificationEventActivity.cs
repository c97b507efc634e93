using System;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.AopPatterns;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    /// <summary>
    /// Activity to generate an CUSRES event payload
    /// </summary>
    [ActivityValidator(typeof(GenerateDeclarationDepartureNotificationEventActivityValidator))]
    [WorkflowTransactionMethod]
    public class GenerateDeclarationDepartureNotificationEventActivity : Activity
    {
        public static readonly DependencyProperty DeclarationSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<GenerateDeclarationDepartureNotificationEventActivity>(x => x.DeclarationSummary), typeof(BusinessObjectSummary), typeof(GenerateDeclarationDepartureNotificationEventActivity));

        /// <summary>
        /// generates CUSRES event activity
        /// </summary>
        public GenerateDeclarationDepartureNotificationEventActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// declaration summary to derive 04A request from
        /// </summary>
        public BusinessObjectSummary DeclarationSummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(DeclarationSummaryProperty);
            }
            set
            {
                SetValue(DeclarationSummaryProperty, value);
            }
        }

        /// <summary>
        /// 04a generated outcome payload
        /// </summary>
        public object EventPayload { get; private set; }

        /// <summary>
        /// runs the activity
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(DeclarationSummary, Utilities.GetMemberName<GenerateDeclarationResponseEventActivity>(x => x.DeclarationSummary));
            PersistenceManagerFactory factory = new PersistenceManagerFactory();
            var declaration = DeclarationSummary.GetBusinessObject(factory.CreatePersistenceManager()) as Declaration;
            Check.ValidBusinessObject(declaration);
            SadHeader sadHeader = declaration.SadHeader;
            var payload = new DeclarationDepartureNotificationEventPayload
                            {
                                DeclarationType = declaration.DeclarationType.Code,
                                DeclarationUcr = sadHeader.DeclarationUcr,
                                DeclarationUcrPartNumber = !String.IsNullOrEmpty(sadHeader.DeclartionUcrPartNumber) && sadHeader.DeclartionUcrPartNumber.Length > 3
                                                             ? sadHeader.DeclartionUcrPartNumber.Substring(0, 3)
                                                             : sadHeader.DeclartionUcrPartNumber,
                                MasterUcr = sadHeader.MasterUcr,
                                TraderReference = sadHeader.TraderReference,
                                Epu = GetEpuNumber(sadHeader.AcceptanceSummary.EntryEpuNumber),
                                EntryNumber = sadHeader.AcceptanceSummary.EntryNumber,
                                DateOfEntry = sadHeader.AcceptanceSummary.EntryTime,
                                AcceptanceDate = sadHeader.AcceptanceSummary.AcceptanceTime,
                                DepartureDate = sadHeader.GetLastResponse().DepartureTime,
                                MovementRreferenceNumber =  sadHeader.AcceptanceSummary.Mrn,
                                ConsigneeEori = sadHeader.ConsigneeParty.TraderIdentityNumber,
                                ConsignorEori = sadHeader.ConsignorParty.TraderIdentityNumber,
                                JobReference = !string.IsNullOrEmpty(declaration.JobHeader.JobReference) ? declaration.JobHeader.JobReference.Trim() : null,
                                ExternalDeclarationReferences = declaration.ExternalDeclarationReferences.Select(x => x.Reference).ToList(),
								ExternalJobReferences = declaration.JobHeader.JobReferences.Select(x => new ExternalJobReference { Reference = x.ReferenceNumber, Type = x.JobReferenceType.Code }).ToList()
                        };
            EventPayload = new XmlSerialization().SerializeObjectToXml(payload);
            return ActivityExecutionStatus.Closed;
        }

        private string GetEpuNumber(string entryEpuNumber)
        {
            string epu;
            if (String.IsNullOrEmpty(entryEpuNumber))
                epu = String.Empty;
            else if (entryEpuNumber.Length > 3)
                epu = entryEpuNumber.Substring(0, 3);
            else
                epu = entryEpuNumber;

            return epu;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GenerateDeclarationDepartureNotificationEventActivity";
        }

        private class GenerateDeclarationDepartureNotificationEventActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                if (!(obj is GenerateDeclarationDepartureNotificationEventActivity))
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GenerateDeclarationDepartureNotificationEventActivity)));
                }

                GenerateDeclarationDepartureNotificationEventActivity activity = (GenerateDeclarationDepartureNotificationEventActivity)obj;
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckDeclarationSummary(activity, errors);
                }
                return errors;
            }

            private static void CheckDeclarationSummary(GenerateDeclarationDepartureNotificationEventActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DeclarationSummary == null && activity.GetBinding(DeclarationSummaryProperty) == null)
                {
                    string name = activity.GetMemberName(x => x.DeclarationSummary);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001, false, name);
                    errors.Add(error);
                }
            }
        }
    }
}
