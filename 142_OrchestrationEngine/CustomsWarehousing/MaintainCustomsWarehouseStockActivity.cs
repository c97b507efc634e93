using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Linq;
using FensaFen.Persistence.Rdb;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using CYRETIX.Sequoia.Server.Client.LicenceService;
using CYRETIX.Sequoia.Common.Domain.Entities.Licence;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.CustomsWarehousing
{
    [ActivityValidator(typeof(MaintainCustomsWarehouseStockActivity.MaintainCustomsWarehouseStockActivityValidator))]
    public class MaintainCustomsWarehouseStockActivity : Activity
    {
 

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public BusinessObjectSummary DeclarationSummary
        {
            get { return (BusinessObjectSummary)GetValue(DeclarationSummaryProperty); }
            set { SetValue(DeclarationSummaryProperty, value); }
        
        }
        public static readonly DependencyProperty DeclarationSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<MaintainCustomsWarehouseStockActivity>(x => x.DeclarationSummary), typeof(BusinessObjectSummary), typeof(MaintainCustomsWarehouseStockActivity));

        public MaintainCustomsWarehouseStockActivity()
        {
            this.InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Logger.Debug(x=>x.Message("Executing CustomsWarehouseStock Activity"));
            Check.PropertyNotNull(DeclarationSummary, "DeclarationSummary");

            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            var declaration = DeclarationSummary.GetBusinessObject(persistenceManager) as Declaration;

            var client = executionContext.GetService<IServiceClientFactory>();

            var sequoiaEntitiesProvider = executionContext.GetService<IDomainEntitiesProvider>();

            var credentials = GetUserCredentials(declaration, sequoiaEntitiesProvider);

            // Check Licence

            var licenceServiceClient = client.GetServiceClient<ILicenceServiceClient>(credentials);
            var licence = licenceServiceClient.GetLicence();

            if (!licence.ModuleNames.Contains("Customs Warehousing"))
                return ActivityExecutionStatus.Closed;


            var customsWarehousingService = client.GetServiceClient<ICustomsWarehousingServiceClient>(credentials);

            var intoWarehouseSummary = GetWarehouseSummaryFromBusinessObject(sequoiaEntitiesProvider, declaration);

            Logger.Debug(x => x.Message("About to invoke customsWarehousingService.MaintainStockRecord with {0}", intoWarehouseSummary.ToDebugString()));


            customsWarehousingService.MaintainStockRecord(intoWarehouseSummary);


            return ActivityExecutionStatus.Closed;

        }


        private ICredential GetUserCredentials(Declaration declaration, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICredential>();

            var userId = declaration.ModifiedBy ?? declaration.CreatedBy;

            var user = declaration.PersistenceManager.GetEntity<User>(new RdbQuery(typeof(User), UserDataRow.UserIDEntityColumn,
                FensaFen.Persistence.EntityQueryOp.EQ, userId));

            result.UserId = user.UserID;
            result.OrganisationId = user.OrganisationID;

            return result;

        }

        private IIntoWarehouseSummary GetWarehouseSummaryFromBusinessObject(IDomainEntitiesProvider domainEntitiesProvider, Declaration declaration)
        {
            var intoWarehouseSummary = domainEntitiesProvider.CreateSequoiaEntity<IIntoWarehouseSummary>(declaration.DeclarationID);
            intoWarehouseSummary.CpcCode = declaration.SadHeader.DeclarationItems.Select(x=>x.CustomsProcedureCode)
                .Where(x=>!x.Equals("DEL", StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();
            intoWarehouseSummary.DeclarationType = declaration.DeclarationType.Code;
            intoWarehouseSummary.IsOffline = false;

            if (!declaration.JobHeader.IsBusinessObjectNull())
            {
                Logger.Debug(x=>x.Message("Found a job header {0} which is associated to declaration {1}", declaration.JobHeader.JobHeaderID, declaration.DeclarationID));
                intoWarehouseSummary.JobHeaderId = declaration.JobHeader.JobHeaderID;
            }

            if (!declaration.SadHeader.PremisesParty.IsBusinessObjectNull())
            {
                Logger.Debug(x=>x.Message("Found a premises party {0} which is associated to declaration {1}", declaration.SadHeader.PremisesParty.PartyID, declaration.DeclarationID));
                intoWarehouseSummary.WarehousePremisesCode = declaration.SadHeader.PremisesParty.TradersIdentityNumber;
            }


            return intoWarehouseSummary;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "MaintainCustomsWarehouseStockActivity";
        }

        private class MaintainCustomsWarehouseStockActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as MaintainCustomsWarehouseStockActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(MaintainCustomsWarehouseStockActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckBusinessObjectSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckBusinessObjectSummary(MaintainCustomsWarehouseStockActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(MaintainCustomsWarehouseStockActivity.DeclarationSummaryProperty) == null)
                {
                    var propertyName = activity.GetMemberName<MaintainCustomsWarehouseStockActivity, BusinessObjectSummary>(x => x.DeclarationSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
    
    }
}
