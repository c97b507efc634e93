using System;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.CodeDom.Compiler;
using System.Diagnostics;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Common;
using CYRETIX.Sequoia.OrchestrationEngine.Common;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing
{
    [ActivityValidator(typeof(GetC88ReportConfigurationActivityValidator))]
    public class GetC88ReportConfigurationActivity
        : Activity
    {
        public static readonly DependencyProperty DeclarationBusinessObjectSummaryProperty = 
            DependencyProperty.Register(Utilities.GetMemberName<GetC88ReportConfigurationActivity>(x => x.DeclarationBusinessObjectSummary), typeof (BusinessObjectSummary), typeof (GetC88ReportConfigurationActivity));

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private object _objectToPrint;
        private string _reportName;
        private string _userRole;
        private string _referenceNumber;
        private string _author;
        private string _printClientName;
        private string _badgeCode;

        #region Validation
        private class GetC88ReportConfigurationActivityValidator
            : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetC88ReportConfigurationActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,obj.GetType(),typeof(GetC88ReportConfigurationActivity)));
                var validationErrors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    //Validate property DeclarationBusinessObjectSummary
                    CheckDeclarationBusinessObjectSummary(activity, validationErrors);
                }
                return validationErrors;
            }
            
            private static void CheckDeclarationBusinessObjectSummary(GetC88ReportConfigurationActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DeclarationBusinessObjectSummary == null && activity.GetBinding(DeclarationBusinessObjectSummaryProperty)==null)
                {
                    string propertyName = activity.GetMemberName(x => x.DeclarationBusinessObjectSummary);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
        #endregion

        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary DeclarationBusinessObjectSummary
        {
            get
            {
                return ((BusinessObjectSummary)(base.GetValue(DeclarationBusinessObjectSummaryProperty)));
            }
            set
            {
                base.SetValue(DeclarationBusinessObjectSummaryProperty, value);
            }
        }

        public object ObjectToPrint 
        { 
            get { return _objectToPrint; } 
            private set { _objectToPrint = value; }
        }

        public String ReportName 
        { 
            get { return _reportName; } 
            private set { _reportName = value; }
        }
        public String UserRole 
        { 
            get { return _userRole; } 
            private set { _userRole = value; }
        }
        public String ReferenceNumber
        {
            get { return _referenceNumber; }
            private set { _referenceNumber = value; }
        }
        public String Author 
        { 
            get { return _author; } 
            private set { _author = value; }
        }
        public String PrintClientName
        {
            get { return _printClientName; }
            private set { _printClientName = value; }
        }
        public String BadgeCode
        {
            get { return _badgeCode; }
            private set { _badgeCode = value; }
        }

        public GetC88ReportConfigurationActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.ObjectNotNull(DeclarationBusinessObjectSummary, this.GetMemberName(x => DeclarationBusinessObjectSummary));
            try
            {
                Logger.Debug("About to create persistence manager connection");
                var pMgr = new PersistenceManagerFactory().CreatePersistenceManager();
                Logger.Debug("About to get declaration business object");
                var declaration = DeclarationBusinessObjectSummary.GetBusinessObject(pMgr) as Declaration;
                Guard.Check.ValidBusinessObject<Declaration>(declaration);
                var uid = declaration.ModifiedBy.HasValue && declaration.ModifiedBy.Value != Guid.Empty ? declaration.ModifiedBy.Value : declaration.CreatedBy;
                Logger.Debug("About to get user information");
                var user = pMgr.GetEntity<User>(new PrimaryKey(typeof(User), uid));
                ObjectToPrint = DeclarationBusinessObjectSummary;
                Author = user.UserName;
                ReferenceNumber = declaration.SadHeader.TraderReference;
                BadgeCode = declaration.SadHeader.Badge.Role;
                Logger.Debug("Setting printer from declaration");
                SetPrinterFromDeclaration(declaration, user);               
            }
            catch (Exception exception)
            {
                Logger.Error("Unexpected error occurred {0}", exception);
                throw;
            }
            
            return ActivityExecutionStatus.Closed;
        }

        private void SetPrinterFromDeclaration(Declaration declaration, User user)
        {
            if (declaration.SadHeader.IsBusinessObjectNull())
            {
                Logger.Debug("SadHeader is null - no way to determine print client");
                PrintClientName = ".";
                UserRole = "Unknown Role";   
            }
            else
            {
                if (declaration.DeclarationType.IsExport)
                {
                    if (declaration.SadHeader.Badge.BadgeMode == BadgeMode.Ocean(declaration.PersistenceManager))
                        GetUserRole<ExportOceanRole>(user);
                    else
                        GetUserRole<ExportAirRole>(user);
                }
                else
                {
                    if (declaration.SadHeader.Badge.BadgeMode == BadgeMode.Ocean(declaration.PersistenceManager))
                        GetUserRole<ImportOceanRole>(user);
                    else
                        GetUserRole<ImportAirRole>(user);
                }

            }
        }

        private void GetUserRole<TRole>(User user) where TRole : RoleBase, IRole
        {
            Logger.DebugFormat("Looking for role of type: {0}", typeof(TRole));
            var r = user.RolesOfType<TRole>().FirstOrDefault();
            if (r.IsBusinessObjectNull())
            {
                Logger.DebugFormat("No role of type {0} configured for user {1}", typeof(TRole), user.UserName);
                PrintClientName = ".";
                UserRole = "Unknown Role";   
            }
            else
            {
                PrintClientName = r.PrintClientName;
                UserRole = r.RoleName;
                Logger.DebugFormat("PrintClientName is {0}", PrintClientName);
                Logger.DebugFormat("UserRole is {0}", UserRole);
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "GetC88ReportConfigurationActivity";
        }
    }
}
