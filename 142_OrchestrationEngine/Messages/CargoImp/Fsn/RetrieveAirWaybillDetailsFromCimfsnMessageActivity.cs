/*
 * Workflow activity that takes a bound FSN EDI message and copies its air waybill fields into
 * read-only output properties that later activities can bind to. Execute casts the input to
 * FsnMessage and runs a guard check. It then copies the shed, airport, prefix, master, house and
 * split values. For recipients outside a fixed address prefix, it resolves a nominated agent
 * through the code lookup service. A nested validator reports a design-time error when the input
 * is neither set nor bound.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn
{
    using System;
    using System.Diagnostics;
    using System.Linq.Expressions;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.EdiMessages;
    using CYRETIX.Sequoia.EdiMessages.CargoImp.Fsn;
    using CYRETIX.Sequoia.EdiMessages.CodeLookup;
    using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;

    /// <summary>
    /// Attaches the nested validator so that an unset input is reported when the workflow is
    /// validated, before it runs.
    /// </summary>
    [ActivityValidator(
        typeof(RetrieveAirWaybillDetailsFromCimfsnMessageActivity.RetrieveAirWaybillDetailsFromCimfsnMessageActivityValidator))]
    public class RetrieveAirWaybillDetailsFromCimfsnMessageActivity : Activity
    {
        /// <summary>
        /// The input is a dependency property, unlike the outputs, so a workflow binding can supply
        /// it. Its name comes from the property expression, so it follows renames.
        /// </summary>
        public static readonly DependencyProperty CimfsnMessageProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<RetrieveAirWaybillDetailsFromCimfsnMessageActivity>(x => x.CimfsnMessage),
                typeof(IEdiMessage),
                typeof(RetrieveAirWaybillDetailsFromCimfsnMessageActivity));

        public IEdiMessage CimfsnMessage
        {
            get
            {
                return (IEdiMessage)GetValue(CimfsnMessageProperty);
            }

            set
            {
                SetValue(CimfsnMessageProperty, value);
            }
        }

        /// <summary>
        /// Hidden from the debugger so each value shows once, through its property. Every output
        /// field below uses the same pattern.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string shed;

        /// <summary>
        /// The outputs have private setters and only Execute fills them, so they stay empty until
        /// the activity has run.
        /// </summary>
        public string Shed
        {
            get
            {
                return this.shed;
            }

            private set
            {
                this.shed = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string airport;
        public string Airport
        {
            get
            {
                return this.airport;
            }

            private set
            {
                this.airport = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string prefix;

        public string Prefix
        {
            get
            {
                return this.prefix;
            }

            private set
            {
                this.prefix = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string master;
        public string Master
        {
            get
            {
                return this.master;
            }

            private set
            {
                this.master = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string house;
        public string House
        {
            get
            {
                return this.house;
            }

            private set
            {
                this.house = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string split;

        public string Split
        {
            get
            {
                return this.split;
            }

            private set
            {
                this.split = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string nominatedAgent;

        /// <summary>
        /// Only filled when the recipient address falls outside the fixed prefix. Otherwise it
        /// keeps its previous value, which is null on a new instance.
        /// </summary>
        public string NominatedAgent
        {
            get
            {
                return this.nominatedAgent;
            }

            private set
            {
                this.nominatedAgent = value;
            }
        }

        public RetrieveAirWaybillDetailsFromCimfsnMessageActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // The as cast yields null for any message that is not an FsnMessage. That null reaches
            // the guard check before any field is read.
            var fsnMessage = this.CimfsnMessage as FsnMessage;

            Guard.Check.CorrectMessageType<FsnMessage>(fsnMessage);
            
            this.Shed = fsnMessage.ShedCode;
            this.Airport = fsnMessage.AirportOfArrival;
            this.Prefix = fsnMessage.AirlinePrefix;
            this.Master = fsnMessage.AirWaybillNumber;
            this.House = fsnMessage.HouseAirWaybillNumber;
            this.Split = fsnMessage.SplitNumber;

            // Recipients whose address starts with the fixed prefix skip the lookup, so the agent
            // property is not written for them.
            if (!fsnMessage.RecipientAddress.StartsWith("CUKAIR98"))
            {
                // The service comes from the execution context, so the workflow runtime must
                // provide an ICodeLookupService for this branch to run.
                var codeLookupSvc = executionContext.GetService<ICodeLookupService>();
                this.NominatedAgent = codeLookupSvc.LookupBadgeCode(
                    "Ccsuk",
                    fsnMessage.RecipientAddress,
                    CodeType.Badge,
                    "CIMFSN");
            }

            // Returning Closed ends the activity in a single step. It schedules no children and
            // waits on nothing.
            return ActivityExecutionStatus.Closed;
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "RetrieveAirWaybillDetailsFromCimfsnMessageActivity";
        }
        // Activity validator for validating bind-time and compile-time properties
        private class RetrieveAirWaybillDetailsFromCimfsnMessageActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Validate activity
            /// </summary>
            /// <param name="manager">The validation manager</param>
            /// <param name="obj">The object being validated</param>
            /// <returns>Validation errors</returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // Any other object type means the validator was attached to the wrong activity, so
                // this throws instead of adding a validation error.
                RetrieveAirWaybillDetailsFromCimfsnMessageActivity activity = obj as RetrieveAirWaybillDetailsFromCimfsnMessageActivity;
                if (activity == null)
                    throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(RetrieveAirWaybillDetailsFromCimfsnMessageActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // The check runs only when the activity sits inside a parent. An activity on its
                // own, with no parent, does not need its input.
                if(activity.Parent != null)
                {
                    CheckCuscarMessage(activity, errors);
                }

                return errors;
            }

            private static void CheckCuscarMessage(RetrieveAirWaybillDetailsFromCimfsnMessageActivity activity, ValidationErrorCollection errors)
            {
                // A literal value or a binding is enough, and the error is raised only when both
                // are missing.
                if (activity.CimfsnMessage == null && activity.GetBinding(CimfsnMessageProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.CimfsnMessage);
                    // Error number 5001 is raised as an error, not a warning. It names the
                    // property so the designer can point to it.
                    var error = new ValidationError(
                        String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName),
                        5001,
                        false,
                        memberName);

                    errors.Add(error);
                }
            }
        }
        #endregion
    }
}
