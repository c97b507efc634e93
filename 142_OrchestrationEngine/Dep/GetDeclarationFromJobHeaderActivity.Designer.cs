namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep {
    using System;
    using System.Linq;
    using System.CodeDom;
    using System.Reflection;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel.Compiler;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
    using FensaFen.Util;
    using FensaFen.Common.EntityModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using FensaFen.Persistence;
    
    
    [ActivityValidator(typeof(GetDeclarationFromDepHeaderActivity.GetDeclarationFromDepHeaderActivityValidator))]
    public class GetDeclarationFromDepHeaderActivity : Activity
    {
        #region Designer generated code
    
        [DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetDeclarationFromDepHeaderActivity";
        }
        #endregion
    	[NonSerialized()]
    	private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    	public static readonly DependencyProperty DepHeaderSummaryProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<GetDeclarationFromDepHeaderActivity>(x => x.DepHeaderSummary), typeof(CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary), typeof(GetDeclarationFromDepHeaderActivity));
        public CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary DepHeaderSummary
        {
            get
            {
              return ((CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary)(base.GetValue(GetDeclarationFromDepHeaderActivity.DepHeaderSummaryProperty)));
            }
            set
            {
                base.SetValue(GetDeclarationFromDepHeaderActivity.DepHeaderSummaryProperty, value);
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary declarationSummary;
        public BusinessObjectSummary DeclarationSummary
    	{
    		get
            {
    		    return this.declarationSummary;
            }
            
    		private set
            {
    		    this.declarationSummary = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private bool isOfflineEntry;
        public bool IsOfflineEntry
    	{
    		get
            {
    		    return this.isOfflineEntry;
            }
            
    		private set
            {
    		    this.isOfflineEntry = value;
            }
        }
        
        public GetDeclarationFromDepHeaderActivity()
        {
            this.InitializeComponent();
        }
        
        protected override System.Workflow.ComponentModel.ActivityExecutionStatus Execute(System.Workflow.ComponentModel.ActivityExecutionContext executionContext)
        {
    		CYRETIX.Common.Guard.Check.PropertyNotNull(DepHeaderSummary, "DepHeaderSummary");
            try
    		{
    			Logger.Debug("About to create persistence manager connection");
    			
    			var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
    			
    			Logger.Debug(x => x.Message("About to get dep header with ID [{0}]", DepHeaderSummary.Id));
    			
    			var depHeader = (CYRETIX.Sequoia.BusinessObjectModel.DepHeader)DepHeaderSummary.GetBusinessObject(persistenceManager);
    			
    			if (CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectFunctions.IsBusinessObjectNull(depHeader))
    				return ActivityExecutionStatus.Closed;
    				
    			if (!depHeader.DeclarationID.HasValue)
    			{
    				Logger.Debug(x => x.Message("No Declaration associated with DepHeader ID [{0}]", depHeader.DepHeaderID));
    				return ActivityExecutionStatus.Closed;
    			}
    			
    			var declaration = depHeader.Declaration.JobHeader.Declarations.Where(liveDeclaration => !liveDeclaration.IsDeleted)
    												.DefaultIfEmpty(null)
    												.FirstOrDefault();
    	
    			if (CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectFunctions.IsBusinessObjectNull(declaration))
    				return ActivityExecutionStatus.Closed;
    				
    			IsOfflineEntry = declaration.DeclarationType == CYRETIX.Sequoia.BusinessObjectModel.DeclarationTypeDataRow.OLE(persistenceManager);
    		
    			Logger.Debug("About to create declaration summary");
    			
    			DeclarationSummary = BusinessObjectSummary.Create(declaration);
    
    		}
    		catch(Exception x)
    		{
    			Logger.Error("Unexpected error occurred {0}", x);
    		    throw;
    		}
    		return ActivityExecutionStatus.Closed;
        }
        
        private class GetDeclarationFromDepHeaderActivityValidator: ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
    			var activity = obj as GetDeclarationFromDepHeaderActivity;
    			
    			if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetDeclarationFromDepHeaderActivity)));
                }
    			
                var errors = base.ValidateProperties(manager, obj);
    			
    			if (activity.Parent != null)
    			{
    				CheckDepHeaderSummary(activity, errors);
    			}
    			return errors;
            }
    
            private static void CheckDepHeaderSummary(GetDeclarationFromDepHeaderActivity activity, ValidationErrorCollection errors)
            {
    			if (activity.DepHeaderSummary == null && activity.GetBinding(DepHeaderSummaryProperty) == null)
    			{
    				var propertyName = activity.GetMemberName(x => x.DepHeaderSummary);
    				
                    var validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001) {PropertyName = propertyName};
                    
                    errors.Add(validationError);
    			}
            }
        }
    }
}
