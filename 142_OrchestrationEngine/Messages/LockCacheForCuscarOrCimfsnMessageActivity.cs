using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using CYRETIX.Common;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    [ActivityValidator(typeof(LockCacheForCuscarOrCimfsnMessageActivity.LockCacheForCuscarOrCimfsnMessageActivityValidator))]
    public class LockCacheForCuscarOrCimfsnMessageActivity: SequenceActivity
    {
        private GenerateCacheKeyFromCuscarOrCimfsnActivity GenerateKeyFromMessage;
        private WaitForLockedCacheActivity WaitForLockedCache;
        private IfElseBranchActivity CacheKeySet;
        private IfElseActivity CheckCacheKeySet;

        #region dependency properties
        public static readonly DependencyProperty SourceMessageProperty =
            DependencyProperty.Register(Utilities.GetMemberName<LockCacheForCuscarOrCimfsnMessageActivity>(
                x => x.SourceMessage), typeof(IEdiMessage), typeof(LockCacheForCuscarOrCimfsnMessageActivity));
        #endregion

        #region public properties
        public IEdiMessage SourceMessage
        {
            get { return ((IEdiMessage)(base.GetValue(SourceMessageProperty))); }
            set { base.SetValue(SourceMessageProperty, value); }
        }

        public string CacheCategory
        {
            get { return WaitForLockedCache.Category; }
        }

        public string CacheKey
        {
            get { return GenerateKeyFromMessage.KeyForCache; }
        }
        #endregion

        #region Constructors
        public LockCacheForCuscarOrCimfsnMessageActivity()
        {
            InitializeComponent();
        }
        #endregion

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind keyBind = new ActivityBind();
            RuleConditionReference cacheKeyWasSetCondition = new RuleConditionReference();
            ActivityBind sourceMessageBind = new ActivityBind();
            this.WaitForLockedCache = new WaitForLockedCacheActivity();
            this.CacheKeySet = new IfElseBranchActivity();
            this.CheckCacheKeySet = new IfElseActivity();
            this.GenerateKeyFromMessage = new GenerateCacheKeyFromCuscarOrCimfsnActivity();
            // 
            // WaitForLockedCache
            // 
            this.WaitForLockedCache.Category = "cuscarAndFsnProcessingManager";
            keyBind.Name = "GenerateKeyFromMessage";
            keyBind.Path = "KeyForCache";
            this.WaitForLockedCache.Name = "WaitForLockedCache";
            this.WaitForLockedCache.Value = null;
            this.WaitForLockedCache.SetBinding(WaitForLockedCacheActivity.KeyProperty, keyBind);
            // 
            // CacheKeySet
            // 
            this.CacheKeySet.Activities.Add(this.WaitForLockedCache);
            cacheKeyWasSetCondition.ConditionName = "CacheKeyWasSet";
            this.CacheKeySet.Condition = cacheKeyWasSetCondition;
            this.CacheKeySet.Name = "CacheKeySet";
            // 
            // CheckCacheKeySet
            // 
            this.CheckCacheKeySet.Activities.Add(this.CacheKeySet);
            this.CheckCacheKeySet.Name = "CheckCacheKeySet";
            // 
            // GenerateKeyFromMessage
            // 
            this.GenerateKeyFromMessage.Name = "GenerateKeyFromMessage";
            sourceMessageBind.Name = "LockCacheForCuscarOrCimfsnMessageActivity";
            sourceMessageBind.Path = "SourceMessage";
            this.GenerateKeyFromMessage.SetBinding(GenerateCacheKeyFromCuscarOrCimfsnActivity.SourceMessageProperty, sourceMessageBind);
            // 
            // LockCacheForCuscarOrCimfsnMessageActivity
            // 
            this.Activities.Add(this.GenerateKeyFromMessage);
            this.Activities.Add(this.CheckCacheKeySet);
            this.Name = "LockCacheForCuscarOrCimfsnMessageActivity";
            this.CanModifyActivities = false;
        }

        #region custom code
        private class LockCacheForCuscarOrCimfsnMessageActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as LockCacheForCuscarOrCimfsnMessageActivity;
                if (activity == null)
                    throw new InvalidOperationException(
                        string.Format(
                            Sequoia.Common.Resources.WorkflowStringResources.
                                InvalidActivityType,
                            obj.GetType(), typeof(LockCacheForCuscarOrCimfsnMessageActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckSourceMessage(activity, errors);
                }

                return errors;
            }

            private static void CheckSourceMessage(LockCacheForCuscarOrCimfsnMessageActivity activity, ValidationErrorCollection errors)
            {
                if ((activity.SourceMessage == null) && activity.GetBinding(SourceMessageProperty) == null)
                {
                    string functionName = activity.GetMemberName<LockCacheForCuscarOrCimfsnMessageActivity, IEdiMessage>(x => x.SourceMessage);

                    ValidationError error = new ValidationError(string.Format(Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, functionName), 5001, false, functionName);
                    errors.Add(error);
                }
            }
        }
        #endregion
    }
}
