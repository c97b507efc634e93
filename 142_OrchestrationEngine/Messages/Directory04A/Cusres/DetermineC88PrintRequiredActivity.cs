namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    using Common = CYRETIX.Sequoia.Common;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading;
	using CYRETIX.Common;
	using CYRETIX.Common.Logging;
	using CYRETIX.Sequoia.BusinessObjectModel;
	using CYRETIX.Sequoia.BusinessObjectModel.Factory;
	using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.EdiMessages;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CacheService;
    using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
    using FensaFen.Persistence;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.Runtime;
    using System.Workflow.ComponentModel.Design;

	[ActivityValidator(typeof(DetermineC88PrintRequiredActivityValidator))]
	public class DetermineC88PrintRequiredActivity: Activity
	{
		public DetermineC88PrintRequiredActivity()
		{
			this.InitializeComponent();
		}
		
		public static readonly DependencyProperty SourceGatewayProperty = DependencyProperty.Register("SourceGateway", typeof(string), typeof(DetermineC88PrintRequiredActivity), new PropertyMetadata(DependencyPropertyOptions.Default));
        public static readonly DependencyProperty CusresMessageProperty = DependencyProperty.Register("CusresMessage", typeof(IEdiMessage), typeof(DetermineC88PrintRequiredActivity), new PropertyMetadata(DependencyPropertyOptions.Default));

		public string SourceGateway
		{
			get
			{
				return ((string)(base.GetValue(DetermineC88PrintRequiredActivity.SourceGatewayProperty)));
			}
			set
			{
				base.SetValue(DetermineC88PrintRequiredActivity.SourceGatewayProperty, value);
			}
		}

        public IEdiMessage CusresMessage
        {
            get
            {
                return ((IEdiMessage)(base.GetValue(DetermineC88PrintRequiredActivity.CusresMessageProperty)));
            }
            set
            {
                base.SetValue(DetermineC88PrintRequiredActivity.CusresMessageProperty, value);
            }
        }

        public static readonly DependencyProperty DeclarationSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<DetermineC88PrintRequiredActivity>(x => x.DeclarationSummary), typeof(BusinessObjectSummary), typeof(DetermineC88PrintRequiredActivity));
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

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

        public bool C88Required { get; private set; }

        private class DetermineC88PrintRequiredActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as DetermineC88PrintRequiredActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(DetermineC88PrintRequiredActivity)));
                var errors = base.ValidateProperties(manager, obj);
                if ((activity).Parent != null)
                {
                    CheckDeclarationSummary(activity, errors);
                    CheckSourceGateway(activity, errors);
                    CheckCusresMessage(activity, errors);
                }
                return errors;
            }

            private static void CheckDeclarationSummary(DetermineC88PrintRequiredActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DeclarationSummary == null && activity.GetBinding(DetermineC88PrintRequiredActivity.DeclarationSummaryProperty) == null)
                {
                    var propertyName = ExtentionMethods.GetMemberName<DetermineC88PrintRequiredActivity, BusinessObjectSummary>(activity, x => x.DeclarationSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckSourceGateway(DetermineC88PrintRequiredActivity activity, ValidationErrorCollection errors)
            {
                if (activity.SourceGateway == null && activity.GetBinding(DetermineC88PrintRequiredActivity.SourceGatewayProperty) == null)
                {
                    var propertyName = ExtentionMethods.GetMemberName<DetermineC88PrintRequiredActivity, string>(activity, x => x.SourceGateway);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckCusresMessage(DetermineC88PrintRequiredActivity activity, ValidationErrorCollection errors)
            {
                if (activity.CusresMessage == null && activity.GetBinding(DetermineC88PrintRequiredActivity.CusresMessageProperty) == null)
                {
                    var propertyName = ExtentionMethods.GetMemberName<DetermineC88PrintRequiredActivity, IEdiMessage>(activity, x => x.CusresMessage);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }

		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
            Declaration declaration;
            Guard.Check.PropertyNotNull(DeclarationSummary, this.GetMemberName(x => x.DeclarationSummary));
            int attemptNumber;
            for (attemptNumber = 0; attemptNumber < 4; )
            {
                try
                {
                    Logger.Debug(x => x.Message("Attempt # {0}", attemptNumber));
                    Logger.Debug(x => x.Message("Getting Persistence manager"));
                    var pm = new PersistenceManagerFactory().CreatePersistenceManager();
                    Logger.Debug(x => x.Message("Getting Declaration from business object summary with ID {0}", DeclarationSummary.Id));
                    declaration = DeclarationSummary.GetBusinessObject(pm) as Declaration;
                    Guard.Check.ValidBusinessObject(declaration);
                    if (declaration.DeclarationType == DeclarationTypeDataRow.ICR(pm))
                    {
                        C88Required = false;
                        break;
                    }
                    C88Required = false;

                    if (new[] {
                        "RPA", "RPB"
                    }.Contains(CusresMessage.MessageSubType))
                    {
                        Logger.Debug(x => x.Message("Processing a report CUSRES"));
                        C88Required = CheckC88RequiredForReportMessage(executionContext, declaration);
                    }
                    else
                    {
                        if (IsDeclarationInventoryLinkedAirImport(declaration))
                        {
                            Logger.Debug(x => x.Message("CUSRES message received for inventory linked Air Import declaration"));
                            C88Required = false;
                        }
                        else
                        {
                            var serviceClientFactory = executionContext.GetService<IServiceClientFactory>();
                            var cacheServiceClient = serviceClientFactory.GetServiceClient<ICacheServiceClient>();
                            var cacheKey = string.Format("{0}_{1}", "C88Printing", declaration.DeclarationID);

                            Logger.Debug(x => x.Message("Adding {0} to the cache to indicate C88 is about to be printed for this CUSRES", cacheKey));

                            cacheServiceClient.Put(cacheKey, declaration.DeclarationID.ToString(), TimeSpan.FromSeconds(5));

                            C88Required = true;
                        }
                    }

                    Logger.Debug(x => x.Message("C88Required set to {0}", C88Required));
                    break;
                }
                catch (Exception e)
                {
                    var ex = e;
                    if (ex.Message.Contains("deadlock") && attemptNumber < 3)
                    {
                        attemptNumber = attemptNumber + 1;
                        Logger.Debug(x => x.Message("Retrying transaction after deadlock encountered. Attempt: {0}", attemptNumber));
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        Logger.Error(x => x.Message("Maximum number of retry attempts exceeded. Throwing exception").Exception(ex));
                        throw;
                    }
                }
            }
            return ActivityExecutionStatus.Closed;
		}

        private bool IsDeclarationInventoryLinkedAirImport(Declaration declaration)
        {
            return SourceGateway.Equals("CCSUK", StringComparison.InvariantCultureIgnoreCase) && !string.IsNullOrEmpty(declaration.SadHeader.MasterUcr);
        }

        private bool CheckC88RequiredForReportMessage(ActivityExecutionContext executionContext, Declaration declaration)
        {
            if (IsDeclarationInventoryLinkedAirImport(declaration))
            {
                Logger.Debug(x => x.Message("CUSRES Report message received for inventory linked Air Import declaration"));
                return true;
            }

            var declarationResponses = declaration.SadHeader.SadResponses.Where(sadResponse => sadResponse.TypeOfResponse == ResponseTypeDataRow.ACC(declaration.PersistenceManager) ||
                                                                               sadResponse.TypeOfResponse == ResponseTypeDataRow.OLD(declaration.PersistenceManager)).ToList();

            if (!declarationResponses.Any())
            {
                Logger.Debug(x => x.Message("No Declaration acceptance messages have been received for Declaration ID [{0}]", declaration.DeclarationID));
                return false;
            }

            var serviceClientFactory = executionContext.GetService<IServiceClientFactory>();
            var cacheServiceClient = serviceClientFactory.GetServiceClient<ICacheServiceClient>();
            var cacheKey = string.Format("{0}_{1}", "C88Printing", declaration.DeclarationID);

            Logger.Debug(x => x.Message("Checking Cache for key {0}", cacheKey));

            if (cacheServiceClient.Get(cacheKey) != null)
            {
                Logger.Debug(x => x.Message("Cache indicates a C88 is already being printed for this Declaration"));
                return false;
            }

            var domainEntitiesProvider = executionContext.GetService<IDomainEntitiesProvider>();
            var ds = serviceClientFactory.GetServiceClient<IDocumentStoreServiceClient>();
            Logger.Debug(x => x.Message("Getting existing documents from Document Store for Declaration ID [{0}]", declaration.DeclarationID));
            var existingDocuments = ds.GetDocumentMetaData(new List<Common.Domain.Events.IEntityIdentifier> {
                       domainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Declaration.IGbDeclaration>(declaration.DeclarationID)
                    });
            Logger.Debug(x => x.Message("Found {0} existing documents for Declaration ID [{1}]", existingDocuments.Count, declaration.DeclarationID));

            var c88Documents = existingDocuments.Where(x => !string.IsNullOrEmpty(x.Name) && x.Name.Contains("C88Report", StringComparison.InvariantCultureIgnoreCase)).ToArray();
            Logger.Debug(x => x.Message("Found {0} existing C88 documents for Declaration ID [{1}]", c88Documents.Count(), declaration.DeclarationID));

            if (!c88Documents.Any())
                return true;

            if (c88Documents.All(x => ((x.CreatedOn.Year < System.DateTime.Now.Year ) || 
                ((x.CreatedOn.Year == System.DateTime.Now.Year) && x.CreatedOn.Month < System.DateTime.Now.Month ) )))
            {
                Logger.Debug(x => x.Message("There are no C88 document for Declaration ID {0} for this month", declaration.DeclarationID));
                return true;
            }

            return false;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "DetermineC88PrintRequiredActivity";
        }
	}
}
