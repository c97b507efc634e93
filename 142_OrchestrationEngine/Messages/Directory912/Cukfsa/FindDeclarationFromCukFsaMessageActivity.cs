/*
 * Finds the original declaration for an inventory record and exposes a summary of it to the rest
 * of the workflow. Execute builds a master UCR from the airport, shed, prefix, master, house and
 * split reference values and queries SAD headers by it. FindOriginalDeclaration resolves the
 * result: a single header gives its declaration, and several headers fall back to a second query
 * by entry EPU, number and date. When nothing resolves, the activity still closes and
 * OriginalDeclarationSummary is not assigned. A nested validator requires six of the inputs to be
 * bound in the workflow definition, while Execute checks only four of them at run time.
 */
using System;
using System.Reflection;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Globalization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa {
    /// <summary>
    /// Attaches the nested validator, so workflow validation runs its binding checks against every
    /// instance of this activity.
    /// </summary>
    [ActivityValidator(typeof(FindDeclarationFromCukFsaMessageActivity.FindDeclarationFromCukFsaMessageActivityValidator))]
    public class FindDeclarationFromCukFsaMessageActivity : Activity {
        #region Private Static Field

        /// <summary>
        /// A single logger shared by all instances, named after the declaring type.
        /// </summary>
        [NonSerialized] private static readonly ILoggingService Logger =
            new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Dependency Properties

        /// <summary>
        /// Each input is registered as a string dependency property so that workflow bindings can
        /// supply it. The registered name comes from the lambda that selects the matching CLR
        /// property.
        /// </summary>
        public static readonly DependencyProperty ShedCodeProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<FindDeclarationFromCukFsaMessageActivity>(
                    x => x.ShedCode),
                typeof (string),
                typeof (FindDeclarationFromCukFsaMessageActivity));

        public static readonly DependencyProperty AirportCodeProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<FindDeclarationFromCukFsaMessageActivity>(
                    x => x.AirportCode),
                typeof (string),
                typeof (FindDeclarationFromCukFsaMessageActivity));

        public static readonly DependencyProperty PrefixProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<FindDeclarationFromCukFsaMessageActivity>(
                    x => x.Prefix),
                typeof (string),
                typeof (FindDeclarationFromCukFsaMessageActivity));

        public static readonly DependencyProperty MasterProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<FindDeclarationFromCukFsaMessageActivity>(
                    x => x.Master),
                typeof (string),
                typeof (FindDeclarationFromCukFsaMessageActivity));

        public static readonly DependencyProperty HouseProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<FindDeclarationFromCukFsaMessageActivity>(
                    x => x.House),
                typeof (string),
                typeof (FindDeclarationFromCukFsaMessageActivity));

        public static readonly DependencyProperty SplitReferenceProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<FindDeclarationFromCukFsaMessageActivity>(
                    x => x.SplitReference),
                typeof (string),
                typeof (FindDeclarationFromCukFsaMessageActivity));

        /// <summary>
        /// The three entry properties are read only when the UCR query returns more than one
        /// header. Neither the validator nor CheckMandatoryProperties checks them, so they may be
        /// left unset.
        /// </summary>
        public static readonly DependencyProperty EntryEpuNumberProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<FindDeclarationFromCukFsaMessageActivity>(
                    x => x.EntryEpuNumber),
                typeof (string),
                typeof (FindDeclarationFromCukFsaMessageActivity));

        public static readonly DependencyProperty EntryNumberProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<FindDeclarationFromCukFsaMessageActivity>(
                    x => x.EntryNumber),
                typeof (string),
                typeof (FindDeclarationFromCukFsaMessageActivity));

        /// <summary>
        /// Held as text and parsed later with a day/month/year pattern, so the bound value must
        /// follow that layout.
        /// </summary>
        public static readonly DependencyProperty EntryDateProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<FindDeclarationFromCukFsaMessageActivity>(
                    x => x.EntryDate),
                typeof (string),
                typeof (FindDeclarationFromCukFsaMessageActivity));

        #endregion

        #region Public Properties

        public string ShedCode {
            get { return (String) GetValue(ShedCodeProperty); }
            set { SetValue(ShedCodeProperty, value); }
        }

        public string AirportCode {
            get { return (String) GetValue(AirportCodeProperty); }
            set { SetValue(AirportCodeProperty, value); }
        }

        public string Prefix {
            get { return (String) GetValue(PrefixProperty); }
            set { SetValue(PrefixProperty, value); }
        }

        public string Master {
            get { return (String) GetValue(MasterProperty); }
            set { SetValue(MasterProperty, value); }
        }

        public string House {
            get { return (String) GetValue(HouseProperty); }
            set { SetValue(HouseProperty, value); }
        }

        public string SplitReference {
            get { return (String) GetValue(SplitReferenceProperty); }
            set { SetValue(SplitReferenceProperty, value); }
        }

        public string EntryEpuNumber {
            get { return (String) GetValue(EntryEpuNumberProperty); }
            set { SetValue(EntryEpuNumberProperty, value); }
        }

        public string EntryNumber {
            get { return (String) GetValue(EntryNumberProperty); }
            set { SetValue(EntryNumberProperty, value); }
        }

        public string EntryDate {
            get { return (String) GetValue(EntryDateProperty); }
            set { SetValue(EntryDateProperty, value); }
        }

        #endregion
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BusinessObjectSummary blg;
        /// <summary>
        /// Assigned only by Execute once a declaration is found, so a consumer reading it after a
        /// not-found run gets whatever the field already held.
        /// </summary>
        public BusinessObjectSummary OriginalDeclarationSummary {
            get {
                return blg;
            }
            private set {
                blg = value;
            }
        }

        /// <summary>
        /// Sets the activity Name through InitializeComponent, as designer-style activities do.
        /// </summary>
        public FindDeclarationFromCukFsaMessageActivity() {
            InitializeComponent();
        }

        /// <summary>
        /// The activity returns Closed on both the found and the not-found path. A failure surfaces
        /// only as an exception from the checks, the queries or the date parsing.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext) {
            // Runs the run-time checks before any persistence work, so a missing shed, airport,
            // prefix or master value stops execution here.
            CheckMandatoryProperties();

            // A new persistence manager is created on each execution and is also passed on to the
            // fallback query.
            PersistenceManagerFactory persistnecManagerFactory = new PersistenceManagerFactory();
            PersistenceManager persistenceManager = persistnecManagerFactory.CreatePersistenceManager();
            // House and SplitReference are passed through unchecked at run time and may be null or
            // empty at this point.
            string masterUcr = BusinessObjectFunctions.GenerateAirInventoryLinkedMasterUcr(AirportCode, ShedCode, Prefix, Master, House,
                                                                   SplitReference);
            RdbQuery query = SadHeaderQueries.GetSadHeaderByMasterUcr(masterUcr);
            var results = persistenceManager.GetEntities<SadHeader>(query);

            // Turns the header list into at most one declaration. Null means none was found or the
            // match could not be narrowed down to one.
            Declaration originalDeclaration = FindOriginalDeclaration(results, persistenceManager);
            // The not-found case is logged at Info level and treated as a normal outcome, not as a
            // fault.
            if (BusinessObjectFunctions.IsBusinessObjectNull(originalDeclaration))
            {
                Logger.Info(x => x.Message("Unable to find inventory linked CHIEF declaration matching UCR: [{0}] going to assume this agent inventory record is linked to a CDS declaration.", masterUcr));
                Logger.Debug(x => x.Message("Ending current workflow activity....."));

                //RETURN closed as nothing was found but this is not a failure.
                return ActivityExecutionStatus.Closed;
            }
            
            // Only a summary of the declaration is kept on the activity, not the declaration
            // entity itself.
            OriginalDeclarationSummary = BusinessObjectSummary.Create(originalDeclaration);

            return ActivityExecutionStatus.Closed;
        }
        /// <summary>
        /// Works through four cases in order. No headers gives null. Exactly one header gives its
        /// declaration. Several headers with any entry detail missing gives null. Otherwise a
        /// second query by entry details decides, and it must match exactly one header. For
        /// example, three headers with all entry details present lead to the second query, and a
        /// declaration is returned only if that query yields a single header.
        /// </summary>
        private Declaration FindOriginalDeclaration(EntityList<SadHeader> results, PersistenceManager manager) {
            if (results.Count == 0)
                return null;

            if (results.Count == 1)
                return results[0].Declaration;

            // Several headers match the UCR, and without all three entry details there is nothing
            // to tell them apart, so the result is treated as not found.
            if (string.IsNullOrEmpty(EntryEpuNumber) || string.IsNullOrEmpty(EntryNumber) ||
                string.IsNullOrEmpty(EntryDate))
                return null;

            // Sets a custom format provider so that the day comes before the month whatever the
            // current culture is.
            var dateFormatter = new DateTimeFormatInfo();
            dateFormatter.ShortDatePattern = "dd/MM/yyyy";
            dateFormatter.DateSeparator = "/";
            // If EntryDate does not parse under this format, Convert.ToDateTime throws, and the
            // exception leaves Execute.
            DateTime entryDate = Convert.ToDateTime(EntryDate, dateFormatter);

            // The second query ignores the UCR results and searches all SAD headers by entry EPU,
            // number and date.
            EntityList<SadHeader> headers =
                manager.GetEntities<SadHeader>(
                    SadHeaderQueries.GetSadHeaderByEntryDetails(EntryEpuNumber, EntryNumber, entryDate));

            // Zero matches and more than one match both give null, so an ambiguous entry is never
            // picked arbitrarily.
            return headers.Count == 1 ? headers[0].Declaration : null;
        }

        #region Private Methods

        /// <summary>
        /// Covers only shed, airport, prefix and master. House and split reference are required to
        /// be bound by the validator, but they are not checked here.
        /// </summary>
        private void CheckMandatoryProperties() {
            Check.PropertyNotNullString(ShedCode, this.GetMemberName(x => x.ShedCode));
            Check.PropertyNotNullString(AirportCode, this.GetMemberName(x => x.AirportCode));
            Check.PropertyNotNullString(Prefix, this.GetMemberName(x => x.Prefix));
            Check.PropertyNotNullString(Master, this.GetMemberName(x => x.Master));
        }

        #endregion

        #region Validators

        /// <summary>
        /// Design-time validation that reports unbound inputs as errors, in addition to the base
        /// activity checks.
        /// </summary>
        private class FindDeclarationFromCukFsaMessageActivityValidator : ActivityValidator {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj) {
                // Any object that is not this activity type makes validation throw instead of
                // adding a validation error.
                var activity = obj as FindDeclarationFromCukFsaMessageActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
                                                                      obj.GetType(),
                                                                      typeof (
                                                                          FindDeclarationFromCukFsaMessageActivity)));
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // Binding checks run only when the activity sits inside a parent. An activity
                // validated on its own reports only the base errors.
                if (activity.Parent != null) {
                    CheckShedCode(activity, errors);
                    CheckAirportCode(activity, errors);
                    CheckPrefix(activity, errors);
                    CheckMaster(activity, errors);
                    CheckHouse(activity, errors);
                    CheckSplitReference(activity, errors);
                }

                return errors;
            }

            private static void CheckShedCode(FindDeclarationFromCukFsaMessageActivity activity,
                                              ValidationErrorCollection errors) {
                // Passes only when the property has a binding. A literal value set directly on the
                // property still produces the error.
                if (activity.GetBinding(ShedCodeProperty) != null) return;

                string propertyName = activity.GetMemberName(x => x.ShedCode);
                // Error number 5001 with isWarning false, so the missing binding counts as a
                // validation error that names the property.
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName),
                                                5001,
                                                false,
                                                propertyName);
                errors.Add(error);
            }

            private static void CheckAirportCode(FindDeclarationFromCukFsaMessageActivity activity,
                                                 ValidationErrorCollection errors) {
                // Same rule as CheckShedCode, applied to AirportCode.
                if (activity.GetBinding(AirportCodeProperty) != null) return;

                string propertyName = activity.GetMemberName(x => x.AirportCode);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName),
                                                5001,
                                                false,
                                                propertyName);
                errors.Add(error);
            }


            private static void CheckPrefix(FindDeclarationFromCukFsaMessageActivity activity,
                                            ValidationErrorCollection errors) {
                // Same rule, applied to Prefix.
                if (activity.GetBinding(PrefixProperty) != null) return;

                string propertyName = activity.GetMemberName(x => x.Prefix);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName),
                                                5001,
                                                false,
                                                propertyName);
                errors.Add(error);
            }


            private static void CheckMaster(FindDeclarationFromCukFsaMessageActivity activity,
                                            ValidationErrorCollection errors) {
                // Same rule, applied to Master.
                if (activity.GetBinding(MasterProperty) != null) return;

                string propertyName = activity.GetMemberName(x => x.Master);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName),
                                                5001,
                                                false,
                                                propertyName);
                errors.Add(error);
            }


            private static void CheckHouse(FindDeclarationFromCukFsaMessageActivity activity,
                                           ValidationErrorCollection errors) {
                // Same rule, applied to House, which Execute itself does not check.
                if (activity.GetBinding(HouseProperty) != null) return;

                string propertyName = activity.GetMemberName(x => x.House);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName),
                                                5001,
                                                false,
                                                propertyName);
                errors.Add(error);
            }


            private static void CheckSplitReference(FindDeclarationFromCukFsaMessageActivity activity,
                                                    ValidationErrorCollection errors) {
                // Same rule, applied to SplitReference, which is also absent from the run-time
                // checks.
                if (activity.GetBinding(SplitReferenceProperty) != null) return;

                string propertyName = activity.GetMemberName(x => x.SplitReference);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName),
                                                5001,
                                                false,
                                                propertyName);
                errors.Add(error);
            }
        }

        #endregion

        /// <summary>
        /// Gives every instance the same default Name. A workflow that holds several of these
        /// activities would need to rename them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent() {
            this.Name = "FindOriginalDeclarationActivity";
        }
        
    }
}
