/*
 * Turns an EDI report message into an XML document that a workflow can print. Execute checks that
 * the message and gateway name are set, then builds a skeleton document: a reportType root with
 * code and name attributes and a reportOwners child. A translator chosen from the message fills in
 * that document, and its string form becomes ObjectToPrint. The reportType code is then read back
 * as ReportName, and Author comes from a user lookup. A nested validator flags a gateway name or
 * message that is neither set nor bound, but only when the activity has a parent.
 */
using System;
using System.Diagnostics;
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
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Translators;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing
{
    /// <summary>
    /// Ties the nested validator below to this activity, so workflow validation runs its property
    /// checks.
    /// </summary>
    [ActivityValidator(typeof(PopulatePrintObjectFromMessageActivityValidator))]
    public class PopulatePrintObjectFromMessageActivity: Activity
    {
        /// <summary>
        /// One logger shared by every instance, named after the type found through reflection.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Each property's registered name is taken from a lambda over the matching CLR property,
        /// so the name stays in step if that property is renamed.
        /// </summary>
        public static readonly DependencyProperty GatewayNameProperty = DependencyProperty.Register(Utilities.GetMemberName<PopulatePrintObjectFromMessageActivity>(activity => activity.GatewayName), typeof(string), typeof(PopulatePrintObjectFromMessageActivity));
        public static readonly DependencyProperty ReportMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<PopulatePrintObjectFromMessageActivity>(activity => activity.ReportMessage), typeof(IEdiMessage), typeof(PopulatePrintObjectFromMessageActivity));
        public static readonly DependencyProperty ReportOwnerObjectIdProperty = DependencyProperty.Register(Utilities.GetMemberName<PopulatePrintObjectFromMessageActivity>(x => x.ReportOwnerObjectId), typeof(Guid), typeof(PopulatePrintObjectFromMessageActivity));
        public static readonly DependencyProperty ReportUserIdProperty = DependencyProperty.Register(Utilities.GetMemberName<PopulatePrintObjectFromMessageActivity>(x => x.ReportUserId), typeof(Guid), typeof(PopulatePrintObjectFromMessageActivity));
        public static readonly DependencyProperty BadgeCodeProperty = DependencyProperty.Register(Utilities.GetMemberName<PopulatePrintObjectFromMessageActivity>(x => x.BadgeCode), typeof(string), typeof(PopulatePrintObjectFromMessageActivity));


        public string GatewayName
        {
            get { return ((string) (base.GetValue(GatewayNameProperty))); }
            set { base.SetValue(GatewayNameProperty, value); }
        }

        public IEdiMessage ReportMessage
        {
            get { return ((IEdiMessage) (base.GetValue(ReportMessageProperty))); }
            set { base.SetValue(ReportMessageProperty, value); }
        }

        public Guid ReportOwnerObjectId
        {
            get { return ((Guid) (base.GetValue(ReportOwnerObjectIdProperty))); }
            set { base.SetValue(ReportOwnerObjectIdProperty, value); }
        }

        public Guid ReportUserId
        {
            get { return ((Guid) (base.GetValue(ReportUserIdProperty))); }
            set { base.SetValue(ReportUserIdProperty, value); }
        }

        /// <summary>
        /// These outputs are only assigned inside Execute, so they hold their defaults until it has
        /// run.
        /// </summary>
        public object ObjectToPrint { get; private set; }
        public string ReportName { get; private set; }
        public string Author { get; private set; }
        public string PrintClient { get; private set; }
        public string ReferenceNumber { get; private set; }
        public string UserRole { get; private set; }

        /// <summary>
        /// Marked optional for validation. Execute never reads it.
        /// </summary>
        [ValidationOption(ValidationOption.Optional)]
        public string BadgeCode
        {
            get { return ((string) (base.GetValue(BadgeCodeProperty))); }
            set { base.SetValue(BadgeCodeProperty, value); }
        }

        public PopulatePrintObjectFromMessageActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The guard checks sit outside the try, so a missing message or gateway name throws
        /// without the error log below. A successful run closes at once.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(ReportMessage,this.GetMemberName<PopulatePrintObjectFromMessageActivity,IEdiMessage>(activity => activity.ReportMessage));
            Guard.Check.PropertyNotNullString(GatewayName,this.GetMemberName<PopulatePrintObjectFromMessageActivity,string>(activity => activity.GatewayName));

             
            try
            {
                // The code and name attributes start empty. The translator gets this whole
                // skeleton and may add to it or change it before the code attribute is read back.
                var reportMessageElement = new XDocument(new XDeclaration("1.0","utf-8", "yes"));
               
                var reportTypeElement = new XElement("reportType", new XAttribute("code", string.Empty), new XAttribute("name",
                                                                                                              string.Empty));
                var reportOwnersElement = new XElement("reportOwners");
                
                Logger.Debug("About to populate report owner element");
                // Owners are added before translation, so the translator already sees them in the
                // document.
                PopulateReportOwner(reportOwnersElement);
                
                reportTypeElement.Add(reportOwnersElement);
                
                reportMessageElement.Add(reportTypeElement);
                
                Logger.Debug("About to get report message to translate");
                // The factory picks the translator type from the message itself. The message must
                // be assigned before Translate is called.
                var messageTranslator = new MessageFacadeFactory().Get(ReportMessage);
                messageTranslator.Message = ReportMessage;

                Logger.Debug("Translating report message");
                messageTranslator.Translate(GatewayName, reportMessageElement);

                // XDocument.ToString leaves out the XML declaration, so the stored string starts
                // at the root element.
                ObjectToPrint = reportMessageElement.ToString();

                Logger.Debug("Getting report code attribute");
                // Descendants includes the root reportType, and the casted attribute is null only
                // when the attribute is missing. An empty code still passes the filter. For
                // example, if the translator leaves the root's code as "", that first match gives
                // ReportName "", even if a later reportType has a real code.
                var reportCodeAttribute = reportMessageElement.Descendants("reportType").Where(element => (string)element.Attribute("code") != null).Select(element => element.Attribute("code")).FirstOrDefault();

                ReportName = reportCodeAttribute != null ? reportCodeAttribute.Value : string.Empty;
                
                Logger.Debug("Determine report author");
                Author = DetermineReportAuthor();
                // These three outputs are fixed literals, whatever the message contains.
                PrintClient = "PrintClient01";
                ReferenceNumber = "ReferenceNumber";
                UserRole = "Some Role";

            }
            catch (Exception e)
            {
                // Logs the exception, then rethrows it with a bare throw so the original stack
                // trace is kept.
                Logger.Error("Unexpected error occurred {0}",e);
                throw;
            }

             return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// An empty user id returns the fallback without touching persistence. Otherwise the user
        /// is loaded by id, and a null business object also falls back to "Automatic Process".
        /// </summary>
        private string DetermineReportAuthor()
        {
            if(ReportUserId == Guid.Empty)
                return "Automatic Process";
                    
            var manager = new PersistenceManagerFactory().CreatePersistenceManager();
            var user = manager.GetEntity<User>(UserQueries.GetUserByUserId(ReportUserId));
            return BusinessObjectFunctions.IsBusinessObjectNull(user) ? "Automatic Process" : user.UserName;
        }

        private void PopulateReportOwner(XElement reportOwnersElement)
        {
            // With no owner id, reportOwners stays an empty element in the document.
            if (ReportOwnerObjectId == Guid.Empty)
                return;


            // The Guid goes into the attribute in its default hyphenated text form.
            reportOwnersElement.Add(new XElement("reportOwner",new XAttribute("value",ReportOwnerObjectId)));
            
        }

        private class PopulatePrintObjectFromMessageActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var printGenerateActivity = obj as PopulatePrintObjectFromMessageActivity;

                // Being attached to any other activity type is treated as a programming error, not
                // a validation error.
                if (printGenerateActivity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(PopulatePrintObjectFromMessageActivity)));

                var errors = base.ValidateProperties(manager, obj);

                // An activity with no parent gets only the base checks. The gateway and message
                // checks apply once it sits inside a workflow.
                if (printGenerateActivity.Parent == null)
                {
                    return errors;
                }

                CheckGatewayName(printGenerateActivity, errors);
                CheckReportMessage(printGenerateActivity, errors);
              
                return errors;
            }
        }

        private static void CheckGatewayName(PopulatePrintObjectFromMessageActivity activity, ValidationErrorCollection errors)
        {
            // An error is added only when the value is null and there is no binding. An empty
            // string passes here but still fails PropertyNotNullString at run time.
            if (activity.GatewayName == null && activity.GetBinding(GatewayNameProperty) == null)
            {
                var propertyName = activity.GetMemberName<PopulatePrintObjectFromMessageActivity, string>(x => x.GatewayName);
                var errorMessage = String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName);
                // Error number 5001 with false marks this as an error rather than a warning,
                // attached to the named property.
                var error = new ValidationError(errorMessage, 5001, false, propertyName);
                errors.Add(error);
            }
        }

        private static void CheckReportMessage(PopulatePrintObjectFromMessageActivity activity, ValidationErrorCollection errors)
        {
            // Same rule as for the gateway name: a null message with no binding is reported under
            // the same error number.
            if (activity.ReportMessage == null && activity.GetBinding(ReportMessageProperty) == null)
            {
                var propertyName = activity.GetMemberName<PopulatePrintObjectFromMessageActivity, IEdiMessage>(x => x.ReportMessage);
                var errorMessage = String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName);
                var error = new ValidationError(errorMessage, 5001, false, propertyName);
                errors.Add(error);
            }
        }


        /// <summary>
        /// Only sets the activity's Name. It is called from the constructor.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "PopulatePrintObjectFromMessageActivity";
        }
    }
}
