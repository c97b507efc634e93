using System;
using System.Linq;
using System.CodeDom;
using System.Diagnostics;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B
{
    using Common = CYRETIX.Common;
    public class UpdateNctsDeclarationAndMovementFromResponseActivity : Activity, IGetPrintClientConfigurationFromBusinessObjectActivity
    {

		#region Static Fields

        /// <summary>
        /// Used to log messages within this class.
        /// </summary>
        [NonSerialized]
        private static readonly CYRETIX.Common.Logging.ILoggingService Logger =
            new CYRETIX.Common.Logging.LoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

		#endregion

        #region Fields

        /// <summary>
        /// Identity Property supplied from the parent workflow.
        /// </summary>
        public static readonly DependencyProperty LocalReferenceNumberProperty =
            DependencyProperty.Register(Common.Utilities.GetMemberName<UpdateNctsDeclarationAndMovementFromResponseActivity>(x => x.LocalReferenceNumber), typeof(String),
                                        typeof(UpdateNctsDeclarationAndMovementFromResponseActivity));
        /// <summary>
        /// Identity Property supplied from the parent workflow.
        /// </summary>
        public static readonly DependencyProperty GatewayNameProperty =
            DependencyProperty.Register(Common.Utilities.GetMemberName<UpdateNctsDeclarationAndMovementFromResponseActivity>(x => x.GatewayName), typeof(String),
                                        typeof(UpdateNctsDeclarationAndMovementFromResponseActivity));
        public static readonly DependencyProperty SourceMessageProperty =
			DependencyProperty.Register(Common.Utilities.GetMemberName<UpdateNctsDeclarationAndMovementFromResponseActivity>(x => x.SourceMessage),
			                            typeof(EdiMessages.IEdiMessage), typeof(UpdateNctsDeclarationAndMovementFromResponseActivity));
        #endregion

        #region Properties

        public String LocalReferenceNumber
        {
            get
            {

                return (String) base.GetValue(UpdateNctsDeclarationAndMovementFromResponseActivity.LocalReferenceNumberProperty);
            }
            set
            {
                base.SetValue(UpdateNctsDeclarationAndMovementFromResponseActivity.LocalReferenceNumberProperty, value);
            }
        }

        public String GatewayName
        {
            get
            {
                return (String)base.GetValue(UpdateNctsDeclarationAndMovementFromResponseActivity.GatewayNameProperty);
            }
            set
            {
                base.SetValue(UpdateNctsDeclarationAndMovementFromResponseActivity.GatewayNameProperty, value);
            }
        }
        public CYRETIX.Sequoia.EdiMessages.IEdiMessage SourceMessage
        {
            get
            {
				return (CYRETIX.Sequoia.EdiMessages.IEdiMessage)base.GetValue(UpdateNctsDeclarationAndMovementFromResponseActivity.SourceMessageProperty);
            }
            set
            {
				base.SetValue(UpdateNctsDeclarationAndMovementFromResponseActivity.SourceMessageProperty, value);
            }
        }

        public BusinessObjectSummary NctsMovementSummary { get; private set; }
        public BusinessObjectSummary NewDeclarationSummary { get; private set; }
        
        public string PrintClientName { get; private set; }

        public string UserRole { get; private set; }

        public string Badge { get; private set; }

        public bool SecurityIndicator { get; private set; }

        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor for the <see cref="UpdateNctsDeclarationAndMovementFromResponseActivity"/> class.
        /// </summary>
        /// <remarks>
        /// Calls the code to initializ the component.
        /// </remarks>
        public UpdateNctsDeclarationAndMovementFromResponseActivity()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Overridden:Executes
        /// <summary>
        /// Overridden method that is implementing the execution of the workflow.
        /// </summary>
        /// <param name="executionContext">Context that contains whats happening with the workflow</param>
        /// <returns><see cref="ActivityExecutionStatus"/></returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            try
            {
                Common.Guard.Check.PropertyNotNullString(LocalReferenceNumber, this.GetMemberName(x => x.LocalReferenceNumber));
				Common.Guard.Check.PropertyNotNullString(GatewayName, this.GetMemberName(x => x.GatewayName));
				Common.Guard.Check.PropertyNotNull(SourceMessage, this.GetMemberName(x => x.SourceMessage));

                var manager = new PersistenceManagerFactory().CreatePersistenceManager();
				var query = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
					.NctsMovementQueries.GetGlobalSearchNctsMovementListByLrn(LocalReferenceNumber);
				var nctsMovement = GetNctsMovement(manager, query);
                Common.Guard.Check.ValidBusinessObject(nctsMovement);
                NctsMovementSummary = BusinessObjectSummary.Create(nctsMovement);

                NctsDeclaration nctsDeclarationToUpdate = null;

                if (nctsMovement.NctsDeclarations.Count == 1)
                    nctsDeclarationToUpdate = nctsMovement.NctsDeclarations[0];
                else if (nctsMovement.NctsDeclarations.Count > 1)
                {
                        var declaration = nctsMovement.NctsDeclarations.Where(nctsDec => (!nctsDec.IsDeleted)).FirstOrDefault();
                        if (!BusinessObjectFunctions.IsBusinessObjectNull(declaration))
                            nctsDeclarationToUpdate = declaration;
                }

                Common.Guard.Check.ValidBusinessObject(nctsDeclarationToUpdate);

                var createdDeclaration = nctsMovement.ReplaceDeclaration(nctsDeclarationToUpdate);
                NewDeclarationSummary = BusinessObjectSummary.Create(createdDeclaration);

                createdDeclaration.NctsDeclarationStatusID = new Guid("E82473F0-F8AC-4575-AE2C-9F8E00A91F0A");

        		nctsMovement.NctsStatusID = new Guid("8F704223-07AD-4DCB-9BA6-9FC00086390D");
				nctsMovement.StatusDateTime = DateTime.Now;

                UpdateMovementFromMessage(
					createdDeclaration);
                SetPrintClientDetails(createdDeclaration, manager);

				if (createdDeclaration.NctsDeclarationHeader.SecurityIndicator != null)
					SecurityIndicator = createdDeclaration.NctsDeclarationHeader.SecurityIndicator.Value;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured during UpdateNctsDeclarationAndMovementFromResponseActivity").Exception(ex));
                throw;
            }
            return ActivityExecutionStatus.Closed;
        }

        private void UpdateMovementFromMessage(NctsDeclaration newDeclaration)
        {
            try
            {

				var facadeFactory = new EdiMessages.Translators.MessageFacadeFactory();
				var messageTranslator = facadeFactory.Get(SourceMessage);
				messageTranslator.Translate(GatewayName, newDeclaration);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unable to update NCTS movement from message.").Exception(ex));
                throw;
            }
        }

        private NctsMovement GetNctsMovement(FensaFen.Persistence.PersistenceManager manager, FensaFen.Persistence.Rdb.RdbQuery query)
        {
            const int maxRetries = 4;

            for (int i = 0; i < maxRetries;)
            {
                try
                {
                    var nctsMovementList = manager.GetEntities<NctsMovement>(query);

                    if (nctsMovementList.Count != 1)
                        throw new InvalidOperationException(string.Format("Unable to find NctsMovement for LRN [{0}]", LocalReferenceNumber));

                    return nctsMovementList[0];
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("deadlock") && i < (maxRetries - 1))
                    {
                        i++;
                        Logger.WarnFormat("Retrying GetNctsMovement after deadlock encountered. Attempt: {0}", i);
                        System.Threading.Thread.Sleep(1000);
                    }
                    else
                    {
                        Logger.Error("Throwing the exception", ex);
                        throw;
                    }
                }
            }
            return null;
        }

        private void SetPrintClientDetails(NctsDeclaration declaration, FensaFen.Persistence.PersistenceManager manager)
        {
            try
            {
                var userId = declaration.ModifiedBy == null || declaration.ModifiedBy == Guid.Empty
                              ? declaration.CreatedBy
                              : (Guid) declaration.ModifiedBy;

                Logger.Debug("About to get user information");
                var user = manager.GetEntity<User>(UserQueries.GetUserByUserId(userId));

                if (BusinessObjectFunctions.IsBusinessObjectNull(user))
                {
                    Logger.Debug("Unable to identify user: Using defaults");
                    PrintClientName = ".";
                    UserRole = "Unknown Role";
                }
                else
                    GetUserRole<NctsRole>(user);
            }
            catch (Exception e)
            {
                Logger.Error("Unexpected error occurred {0}", e);
                throw;
            }
        }

        private void GetUserRole<TRole>(User user) where TRole : RoleBase, IRole
        {
            Logger.DebugFormat("Looking for role of type: {0}", typeof(TRole));

            var role = user.RolesOfType<TRole>().FirstOrDefault();
            if (BusinessObjectFunctions.IsBusinessObjectNull(role))
            {
                Logger.DebugFormat("No role of type {0} configured for user {1}", typeof(TRole), user.UserName);
                PrintClientName = ".";
                UserRole = "Unknown Role";
            }
            else
            {
                PrintClientName = role.PrintClientName;
                UserRole = role.RoleName;
                Logger.DebugFormat("PrintClientName is {0}", PrintClientName);
                Logger.DebugFormat("UserRole is {0}", UserRole);
            }
        }
        #endregion

		#region Methods

		/// <summary>
		/// Initializes the Activity
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("", ""), DebuggerNonUserCode]
		private void InitializeComponent()
		{
			this.Name = "UpdateNctsDeclarationAndMovementFromResponseActivity";
		}
		#endregion
    }
}
