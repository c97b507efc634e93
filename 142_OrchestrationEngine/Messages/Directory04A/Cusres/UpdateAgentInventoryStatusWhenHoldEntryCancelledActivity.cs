/*
 * Marks the agent inventory linked to a declaration as hold-entry cancelled. The designer part
 * first looks up the inventory from the bound DeclarationId. It then runs the update on the found
 * AgentInventoryId only when the IsAgentInventoryIdSet rule condition holds; otherwise no branch
 * runs.
 */
using System;
using System.CodeDom;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    public partial class UpdateAgentInventoryStatusWhenHoldEntryCancelledActivity : SequenceActivity
    {
        public static readonly DependencyProperty DeclarationIdProperty = 
            DependencyProperty.Register(Utilities.GetMemberName<UpdateAgentInventoryStatusWhenHoldEntryCancelledActivity>(x => x.DeclarationId), typeof(Guid), typeof(UpdateAgentInventoryStatusWhenHoldEntryCancelledActivity));

        /// <summary>
        /// Bound into the lookup child's DeclarationId input; no validator checks it.
        /// </summary>
        public Guid DeclarationId
        {
            get { return (Guid)GetValue(DeclarationIdProperty); }
            set { SetValue(DeclarationIdProperty, value); }
        }

        public UpdateAgentInventoryStatusWhenHoldEntryCancelledActivity()
        {
            InitializeComponent();
        }
    }
}
