using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    public sealed partial class ReceiveCusres04AMessageHostedWorkflow : BaseEdiMessageWorkflow
    {
        #region Designer generated code

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference3 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind16 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind20 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind21 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind22 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind23 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind24 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind25 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind26 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind27 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind28 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind29 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind30 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind31 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind32 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind33 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind34 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind35 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind36 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind37 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind38 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind39 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind40 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind41 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind42 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind43 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind44 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind45 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.CodeCondition codecondition1 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference4 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference5 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference6 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference7 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind46 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind47 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind48 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind49 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind50 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind51 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind52 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind53 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind54 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind55 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind56 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind57 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind58 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind59 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind60 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind61 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind62 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind63 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind64 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind65 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind66 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind67 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind68 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind69 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind70 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind71 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind72 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind73 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind74 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind75 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind76 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind77 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind78 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind79 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind80 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind81 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind82 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind83 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind84 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind85 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.CodeCondition codecondition2 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.Activities.CodeCondition codecondition3 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference8 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference9 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference10 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference11 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference12 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind86 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind87 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind88 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind89 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind90 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind91 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind92 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind93 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind94 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind95 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind96 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind97 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind98 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind99 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind100 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind101 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind102 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind103 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind104 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind105 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind106 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind107 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind108 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind109 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind110 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind111 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind112 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind113 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind114 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind115 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind116 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference13 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference14 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference15 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference16 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference17 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference18 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind117 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind118 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind119 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind120 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind121 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind122 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind123 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind124 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind125 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind126 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind127 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind128 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind129 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind130 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind131 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind132 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind133 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind134 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind135 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind136 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind137 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind138 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind139 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind140 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind141 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind142 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind143 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind144 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind145 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind146 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind147 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind148 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind149 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.CodeCondition codecondition4 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference19 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.CodeCondition codecondition5 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference20 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference21 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference22 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference23 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference24 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind150 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind151 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind152 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind153 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind154 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind155 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind156 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind157 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind158 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind159 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind160 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind161 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind162 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind163 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind164 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind165 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind166 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind167 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind168 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind169 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind170 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind171 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind172 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind173 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind174 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind175 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference25 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference26 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.CodeCondition codecondition6 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference27 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind176 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind177 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind178 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind179 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind180 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind181 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference28 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference29 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference30 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind182 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind183 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind184 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind185 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind186 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference31 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind187 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind188 = new System.Workflow.ComponentModel.ActivityBind();
            this.UpdateStatusOnLinkedAgentInventory = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn.UpdateStatusOnAgentInventoryActivity();
            this.PrintE2SpoofReport = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity();
            this.PrintC88Report = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity();
            this.LinkedInventoryWasFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.IsReportNameSet = new System.Workflow.Activities.IfElseBranchActivity();
            this.C88Required = new System.Workflow.Activities.IfElseBranchActivity();
            this.UpdateTheJob = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity();
            this.SetFinalisationStatusOnJob = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobHeaderFinalisedStatusActivity();
            this.UnlinkDeclarationFromJobIfDeleted = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.UnlinkDeletedDeclarationFromJobActivity();
            this.LetTheJobKnowSomethingHasChanged = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobLinkedEntitiesModifiedOnActivity();
            this.IsLinkedInventoryFound = new System.Workflow.Activities.IfElseActivity();
            this.FindAgentInventoryRecord = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.FindAgentInventoryFromCusresActivity();
            this.PrintC130Report = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity();
            this.GetUserFromDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.DetermineUserFromDeclarationActivity();
            this.GetC130ReportConfiguration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromDeclarationActivity();
            this.CheckReportNameSet = new System.Workflow.Activities.IfElseActivity();
            this.GetPrintConfigurationFromSupplementaryDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromDeclarationActivity();
            this.UpdateSupplementaryDeclarationPrintObjectWithDeclarationData = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdatePrintObjectWithDeclarationDataActivity();
            this.CreateSupplementaryDeclarationPrintObject = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity();
            this.DetermineUserFromDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.DetermineUserFromDeclarationActivity();
            this.CheckC88Required = new System.Workflow.Activities.IfElseActivity();
            this.DetermineC88PrintRequiredForCusres = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.DetermineC88PrintRequiredActivity();
            this.PrintC21Report = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity();
            this.YesItCertainlyIs = new System.Workflow.Activities.IfElseBranchActivity();
            this.ObjectLinked = new System.Workflow.Activities.IfElseBranchActivity();
            this.C130ReportIsNeeded = new System.Workflow.Activities.IfElseBranchActivity();
            this.DeclarationIsIsdOrIsw = new System.Workflow.Activities.IfElseBranchActivity();
            this.PrintC88 = new System.Workflow.Activities.IfElseBranchActivity();
            this.PrintC21 = new System.Workflow.Activities.IfElseBranchActivity();
            this.PublishErrorResponseGlobalNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.UnlockDeclarationObject = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.LockOrUnlockDeclarationActivity();
            this.IsThisDeclarationLinkedToAJob = new System.Workflow.Activities.IfElseActivity();
            this.LookforAJob = new System.Workflow.Activities.CodeActivity();
            this.IsObjectLinkedToInventory = new System.Workflow.Activities.IfElseActivity();
            this.ProcessUnknownErrorCusresResponse = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.ProcessErrorCusresResponseActivity();
            this.UpdateDeclarationFromAnErrorResponse = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationFromResponseActivity();
            this.NotifyJobLinksUpdate = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity();
            this.UpdateJobHeaderAssociatedWithOleDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobHeaderFinalisedStatusActivity();
            this.RemoveDeletedDeclarationLink = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.UnlinkDeletedDeclarationFromJobActivity();
            this.UpdatedJobHeaderModifiedOn = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobLinkedEntitiesModifiedOnActivity();
            this.UpdateErrorStatusOnAgentInventory = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn.UpdateStatusOnAgentInventoryActivity();
            this.PublishDeclarationAcceptanceNotificationEvent = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.PrintEssReportAndLoi = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PrintExportReportAndLoiActivity();
            this.ProduceEadAndLoiReport = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.ProduceEadAndLoiReportActivity();
            this.FinaliseNonInventoryLinkedDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.FinaliseNonInventoryLinkedDeclarationActivity();
            this.MaintainCustomsWarehouseStockOnAcceptance = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.CustomsWarehousing.MaintainCustomsWarehouseStockActivity();
            this.UpdateCfspDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateCfspDeclarationActivity();
            this.CheckC130ReportRequirement = new System.Workflow.Activities.IfElseActivity();
            this.DetermineC130ReportRequired = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.DetermineC130ReportRequiredActivity();
            this.IsDeclarationIsdOrIsw = new System.Workflow.Activities.IfElseActivity();
            this.ShouldPrintC21 = new System.Workflow.Activities.IfElseActivity();
            this.DoPrintDtiE2Report = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity();
            this.PrintDtiE2Report = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.PrintDtiReportActivity();
            this.ResponseIsAnError = new System.Workflow.Activities.IfElseBranchActivity();
            this.IsJobHeaderAssociatedToDeclaration = new System.Workflow.Activities.IfElseBranchActivity();
            this.AgentInventoryIsFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.PayloadIsAvailable = new System.Workflow.Activities.IfElseBranchActivity();
            this.DeclarationIsExport = new System.Workflow.Activities.IfElseBranchActivity();
            this.DeclarationIsImport = new System.Workflow.Activities.IfElseBranchActivity();
            this.ThisIsASdiOrSdwDeclaration = new System.Workflow.Activities.IfElseBranchActivity();
            this.IsResponseAnError = new System.Workflow.Activities.IfElseActivity();
            this.UpdateAssociatedJobHeader = new System.Workflow.Activities.IfElseActivity();
            this.SetDeclarationStatusErrorsReportedOnOle = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusActivity();
            this.IsAgentInventoryFound = new System.Workflow.Activities.IfElseActivity();
            this.FindAgentInventoryFromErrorCusres = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.FindAgentInventoryFromCusresActivity();
            this.PostProcessDeletedDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PostProcessDeletedDeclarationActivity();
            this.CheckPayloadAvailable = new System.Workflow.Activities.IfElseActivity();
            this.GenerateDeclarationAcceptanceNotificationInternalPayload = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GenerateDeclarationAcceptanceNotificationInternalPayloadActivity();
            this.PublishDeclarationResponseReceived = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.UpdateCustomsActionJobTaskStatus = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.UpdateCustomsActionJobTaskStatusActivity();
            this.IsDeclarationImport = new System.Workflow.Activities.IfElseActivity();
            this.PrintAcceptanceResponseReport = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.PrintDtiReportActivity();
            this.GetDeclarationType = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GetDeclarationTypeFromDeclarationActivity();
            this.AutoGenerateItemFavourite = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.AutoGenerateItemFavouriteActivity();
            this.UpdateCfspFrontierFromReport = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateCfspFrontierFromReportActivity();
            this.IsThisASdiOrSdwDeclaration = new System.Workflow.Activities.IfElseActivity();
            this.GetDeclarationTypeFromDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GetDeclarationTypeFromDeclarationActivity();
            this.PrintReport = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity();
            this.GetPrintConfigurationFromDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromDeclarationActivity();
            this.PopulatePrintableObject = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity();
            this.DoPrintDtiReport = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity();
            this.DeclarationIsNotOle = new System.Workflow.Activities.IfElseBranchActivity();
            this.OriginatingDeclarationWasOle = new System.Workflow.Activities.IfElseBranchActivity();
            this.GatewayIsCcsuk = new System.Workflow.Activities.IfElseBranchActivity();
            this.DeclarationHasBeenDeleted = new System.Workflow.Activities.IfElseBranchActivity();
            this.DeclarationIsNoDeleted = new System.Workflow.Activities.IfElseBranchActivity();
            this.DeclarationTypeIsFrontier = new System.Workflow.Activities.IfElseBranchActivity();
            this.MessageFunctionIs29 = new System.Workflow.Activities.IfElseBranchActivity();
            this.ReportTypeIsH5N1P5P9S1 = new System.Workflow.Activities.IfElseBranchActivity();
            this.ReportTypeNotH5N1P5P9S1 = new System.Workflow.Activities.IfElseBranchActivity();
            this.PrintDutyErrorResponse = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity();
            this.PrintDutyCalculation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity();
            this.CheckOriginatingDeclarationWasOle = new System.Workflow.Activities.IfElseActivity();
            this.GetOriginatingDeclarationType = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GetDeclarationTypeFromDeclarationActivity();
            this.PublishErrorResponse = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.IsGatewayCcsuk = new System.Workflow.Activities.IfElseActivity();
            this.ProcessErrorCusresResponse = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.ProcessErrorCusresResponseActivity();
            this.IsDeclarationDeleted = new System.Workflow.Activities.IfElseActivity();
            this.UpdateDeclarationStatusFromIcsCode = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusFromSadAcceptanceResponseActivity();
            this.GetOriginalIcsCodeForDeclarationResponse = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.GetIcsCodeFromLatestDeclarationAcceptanceResponseActivity();
            this.publishGlobalNotificationActivity1 = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.generateDeclarationArrivedNotificationInternalPayloadActivity1 = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GenerateDeclarationArrivedNotificationInternalPayloadActivity();
            this.MaintainCustomsWarehouseStockOnArrivalAcceptance = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.CustomsWarehousing.MaintainCustomsWarehouseStockActivity();
            this.CheckDeclarationIsFrontier = new System.Workflow.Activities.IfElseActivity();
            this.DetermineCfspDeclarationTypeForReportResponse = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.DetermineCfspDeclarationTypeActivity();
            this.IsMessageFunction29 = new System.Workflow.Activities.IfElseActivity();
            this.CheckReportType = new System.Workflow.Activities.IfElseActivity();
            this.PrintDtiReport = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.PrintDtiReportActivity();
            this.PrintNewC88Report = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.PrintNewC88ReportActivity();
            this.UpdateDeclarationStatusFromMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusFromSadAcceptanceResponseActivity();
            this.AnErrorResponse = new System.Workflow.Activities.IfElseBranchActivity();
            this.AnAcceptanceResponse = new System.Workflow.Activities.IfElseBranchActivity();
            this.DeclarationType = new System.Workflow.Activities.IfElseBranchActivity();
            this.ErrorResponse = new System.Workflow.Activities.IfElseBranchActivity();
            this.MessageIsValidResponse = new System.Workflow.Activities.IfElseBranchActivity();
            this.publishEvent = new System.Workflow.Activities.IfElseBranchActivity();
            this.ReportTypeIsE2XH = new System.Workflow.Activities.IfElseBranchActivity();
            this.MessageFunctionIsNot6 = new System.Workflow.Activities.IfElseBranchActivity();
            this.MessageFunctionIs6 = new System.Workflow.Activities.IfElseBranchActivity();
            this.C88ReportRequired = new System.Workflow.Activities.IfElseBranchActivity();
            this.StatusCanBeUpdated = new System.Workflow.Activities.IfElseBranchActivity();
            this.IsResponseErrorResponse = new System.Workflow.Activities.IfElseActivity();
            this.GetPrintConfigurationFromTrainingDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromDeclarationActivity();
            this.UpdateOriginalDeclarationReportsFromTrainingModeEntry = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateOriginalDeclarationReportsFromTrainingModeEntryActivity();
            this.ProcessOrphanedCusresReport = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.ProcessOrphanedCusresReportActivity();
            this.LookupBadgeFromPima = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity();
            this.CheckOriginatingObjectType = new System.Workflow.Activities.IfElseActivity();
            this.PublishJobLinksUpdate = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity();
            this.UpdateJobHeaderFinalisedStatus = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobHeaderFinalisedStatusActivity();
            this.UnlinkDeletedDeclarationFromJob = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.UnlinkDeletedDeclarationFromJobActivity();
            this.UpdateJobLinkedEntitiesModifiedOnDateTime = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobLinkedEntitiesModifiedOnActivity();
            this.CheckResponseType = new System.Workflow.Activities.IfElseActivity();
            this.UpdateDeclarationFromResponse = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationFromResponseActivity();
            this.ShouldPublishArrivalEvent = new System.Workflow.Activities.IfElseActivity();
            this.ShouldPublishDeclnArrivedNotificationEventActivity = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.ShouldPublishDeclarationArrivedNotificationEventActivity();
            this.PublishNotificationActivity = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.CheckReportIsE2XH = new System.Workflow.Activities.IfElseActivity();
            this.UpdateDataWarehouseAfterResMessageReceived = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.NotifyDataWarehouseOfUpdatedDeclarationActivity();
            this.IsMessageFunction6 = new System.Workflow.Activities.IfElseActivity();
            this.GetMessageFunctionFromCusres = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.GetMessageFunctionFromCusresActivity();
            this.ShouldPrintC88Report = new System.Workflow.Activities.IfElseActivity();
            this.CanStatusBeUpdated = new System.Workflow.Activities.IfElseActivity();
            this.CheckIfDeclarationStatusCanBeUpdated = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.DetermineDeclarationStatusCanBeUpdatedActivity();
            this.GetReportTypeFromMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.GetCusresReportTypeActivity();
            this.GetOriginalIcsCode = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.GetIcsCodeFromLatestDeclarationAcceptanceResponseActivity();
            this.CreateResponse = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationFromResponseActivity();
            this.YesTheTrainingDeclarationDoesExist = new System.Workflow.Activities.IfElseBranchActivity();
            this.OriginatingObjectNotFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.OriginatingObjectFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.DeclarationIsAssociatedToJob = new System.Workflow.Activities.IfElseBranchActivity();
            this.CusresIsResponse = new System.Workflow.Activities.IfElseBranchActivity();
            this.CusresIsReport = new System.Workflow.Activities.IfElseBranchActivity();
            this.UpdateMessageLogWithWorkflowFailure = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity();
            this.DoesTrainingDeclarationExist = new System.Workflow.Activities.IfElseActivity();
            this.FindTrainingDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.FindDeclarationFromCusresActivity();
            this.CheckOriginatingObjectFound = new System.Workflow.Activities.IfElseActivity();
            this.LookupOriginatingObject = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.GetOriginatingBusinessObjectFromMessageActivity();
            this.IsDeclarationAssociatedToJob = new System.Workflow.Activities.IfElseActivity();
            this.GetAgentSummaryFromDeclaration = new System.Workflow.Activities.CodeActivity();
            this.NotifyDataWarehouseOfUpdatedDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.NotifyDataWarehouseOfUpdatedDeclarationActivity();
            this.PublishDeclarationResponseEvent = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.PublishDeclarationResponseEventActivity();
            this.CheckCusresType = new System.Workflow.Activities.IfElseActivity();
            this.MessageLogExists = new System.Workflow.Activities.IfElseBranchActivity();
            this.YesItDoes = new System.Workflow.Activities.IfElseBranchActivity();
            this.DeclarationNotFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.DeclarationFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.NotifyWorkflowFailure = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.DoesMessageLogExist = new System.Workflow.Activities.IfElseActivity();
            this.LogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.DoesResponseWarrantAReport = new System.Workflow.Activities.IfElseActivity();
            this.CheckDeclarationWasFound = new System.Workflow.Activities.IfElseActivity();
            this.FindDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.FindDeclarationFromCusresActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.UpdateMessageLogWithWorkflowCancellation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowCancellationActivity();
            this.Yep = new System.Workflow.Activities.IfElseBranchActivity();
            this.Nope = new System.Workflow.Activities.IfElseBranchActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.IsTrainingModeEntry = new System.Workflow.Activities.IfElseActivity();
            this.CheckForTrainingModeEntry = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.CheckForTrainingModeEntryActivity();
            this.ConvertMessageLogToSummary = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity();
            // 
            // UpdateStatusOnLinkedAgentInventory
            // 
            activitybind1.Name = "FindAgentInventoryRecord";
            activitybind1.Path = "AgentInventorySummary.Id";
            this.UpdateStatusOnLinkedAgentInventory.InventoryStatus = CYRETIX.Sequoia.DirectDataAccess.InventoryStatusEnum.Error;
            this.UpdateStatusOnLinkedAgentInventory.Name = "UpdateStatusOnLinkedAgentInventory";
            this.UpdateStatusOnLinkedAgentInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn.UpdateStatusOnAgentInventoryActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            // 
            // PrintE2SpoofReport
            // 
            activitybind2.Name = "CreateSupplementaryDeclarationPrintObject";
            activitybind2.Path = "Author";
            activitybind3.Name = "GetPrintConfigurationFromSupplementaryDeclaration";
            activitybind3.Path = "Badge";
            this.PrintE2SpoofReport.Name = "PrintE2SpoofReport";
            activitybind4.Name = "UpdateSupplementaryDeclarationPrintObjectWithDeclarationData";
            activitybind4.Path = "SerializedPrintObject";
            activitybind5.Name = "GetPrintConfigurationFromSupplementaryDeclaration";
            activitybind5.Path = "PrintClientName";
            activitybind6.Name = "CreateSupplementaryDeclarationPrintObject";
            activitybind6.Path = "ReferenceNumber";
            activitybind7.Name = "CreateSupplementaryDeclarationPrintObject";
            activitybind7.Path = "ReportName";
            activitybind8.Name = "GetPrintConfigurationFromSupplementaryDeclaration";
            activitybind8.Path = "UserRole";
            this.PrintE2SpoofReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            this.PrintE2SpoofReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.PrintClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            this.PrintE2SpoofReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.UserRoleProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            this.PrintE2SpoofReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReportNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            this.PrintE2SpoofReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.BadgeCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            this.PrintE2SpoofReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.AuthorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            this.PrintE2SpoofReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ObjectToPrintProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            // 
            // PrintC88Report
            // 
            activitybind9.Name = "PrintAcceptanceResponseReport";
            activitybind9.Path = "Author";
            activitybind10.Name = "PrintAcceptanceResponseReport";
            activitybind10.Path = "BadgeCode";
            this.PrintC88Report.Name = "PrintC88Report";
            activitybind11.Name = "FindDeclaration";
            activitybind11.Path = "DeclarationSummary";
            activitybind12.Name = "PrintAcceptanceResponseReport";
            activitybind12.Path = "PrintClientName";
            activitybind13.Name = "PrintAcceptanceResponseReport";
            activitybind13.Path = "ReferenceNumber";
            this.PrintC88Report.ReportName = "C88Report";
            activitybind14.Name = "PrintAcceptanceResponseReport";
            activitybind14.Path = "UserRole";
            this.PrintC88Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            this.PrintC88Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.PrintClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            this.PrintC88Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.UserRoleProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            this.PrintC88Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.BadgeCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            this.PrintC88Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.AuthorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            this.PrintC88Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ObjectToPrintProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            // 
            // LinkedInventoryWasFound
            // 
            this.LinkedInventoryWasFound.Activities.Add(this.UpdateStatusOnLinkedAgentInventory);
            ruleconditionreference1.ConditionName = "AgentInventoryRecordIsFound";
            this.LinkedInventoryWasFound.Condition = ruleconditionreference1;
            this.LinkedInventoryWasFound.Name = "LinkedInventoryWasFound";
            // 
            // IsReportNameSet
            // 
            this.IsReportNameSet.Activities.Add(this.PrintE2SpoofReport);
            ruleconditionreference2.ConditionName = "ReportNameHasBeenSet";
            this.IsReportNameSet.Condition = ruleconditionreference2;
            this.IsReportNameSet.Name = "IsReportNameSet";
            // 
            // C88Required
            // 
            this.C88Required.Activities.Add(this.PrintC88Report);
            ruleconditionreference3.ConditionName = "IsC88RequiredForCusres";
            this.C88Required.Condition = ruleconditionreference3;
            this.C88Required.Name = "C88Required";
            // 
            // UpdateTheJob
            // 
            activitybind15.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind15.Path = "JobHeaderSummary";
            this.UpdateTheJob.EventName = "jobLinksUpdate";
            this.UpdateTheJob.Name = "UpdateTheJob";
            this.UpdateTheJob.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            // 
            // SetFinalisationStatusOnJob
            // 
            activitybind16.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind16.Path = "JobHeaderSummary";
            this.SetFinalisationStatusOnJob.Name = "SetFinalisationStatusOnJob";
            this.SetFinalisationStatusOnJob.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobHeaderFinalisedStatusActivity.JobHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            // 
            // UnlinkDeclarationFromJobIfDeleted
            // 
            activitybind17.Name = "LookupOriginatingObject";
            activitybind17.Path = "OriginalBusinessObjectSummary";
            this.UnlinkDeclarationFromJobIfDeleted.Name = "UnlinkDeclarationFromJobIfDeleted";
            this.UnlinkDeclarationFromJobIfDeleted.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.UnlinkDeletedDeclarationFromJobActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            // 
            // LetTheJobKnowSomethingHasChanged
            // 
            activitybind18.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind18.Path = "JobHeaderSummary";
            this.LetTheJobKnowSomethingHasChanged.Name = "LetTheJobKnowSomethingHasChanged";
            this.LetTheJobKnowSomethingHasChanged.PreventJobUpdateModifiedOn = false;
            this.LetTheJobKnowSomethingHasChanged.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobLinkedEntitiesModifiedOnActivity.JobHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            // 
            // IsLinkedInventoryFound
            // 
            this.IsLinkedInventoryFound.Activities.Add(this.LinkedInventoryWasFound);
            this.IsLinkedInventoryFound.Name = "IsLinkedInventoryFound";
            // 
            // FindAgentInventoryRecord
            // 
            activitybind19.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind19.Path = "MessageToProcess";
            activitybind20.Name = "LookupOriginatingObject";
            activitybind20.Path = "OriginalBusinessObjectSummary";
            this.FindAgentInventoryRecord.Gateway = "Ccsuk";
            this.FindAgentInventoryRecord.Name = "FindAgentInventoryRecord";
            this.FindAgentInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.FindAgentInventoryFromCusresActivity.CusresMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            this.FindAgentInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.FindAgentInventoryFromCusresActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
            // 
            // PrintC130Report
            // 
            activitybind21.Name = "GetUserFromDeclaration";
            activitybind21.Path = "Name";
            activitybind22.Name = "GetC130ReportConfiguration";
            activitybind22.Path = "Badge";
            this.PrintC130Report.Name = "PrintC130Report";
            activitybind23.Name = "FindDeclaration";
            activitybind23.Path = "DeclarationSummary";
            activitybind24.Name = "GetC130ReportConfiguration";
            activitybind24.Path = "PrintClientName";
            activitybind25.Name = "GetC130ReportConfiguration";
            activitybind25.Path = "Reference";
            this.PrintC130Report.ReportName = "C130Report";
            activitybind26.Name = "GetC130ReportConfiguration";
            activitybind26.Path = "UserRole";
            this.PrintC130Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.AuthorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            this.PrintC130Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.BadgeCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind22)));
            this.PrintC130Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ObjectToPrintProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind23)));
            this.PrintC130Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.PrintClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind24)));
            this.PrintC130Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind25)));
            this.PrintC130Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.UserRoleProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind26)));
            // 
            // GetUserFromDeclaration
            // 
            activitybind27.Name = "FindDeclaration";
            activitybind27.Path = "DeclarationSummary";
            this.GetUserFromDeclaration.Name = "GetUserFromDeclaration";
            this.GetUserFromDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.DetermineUserFromDeclarationActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind27)));
            // 
            // GetC130ReportConfiguration
            // 
            activitybind28.Name = "FindDeclaration";
            activitybind28.Path = "DeclarationSummary";
            this.GetC130ReportConfiguration.Name = "GetC130ReportConfiguration";
            this.GetC130ReportConfiguration.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.GetC130ReportConfiguration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromDeclarationActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind28)));
            // 
            // CheckReportNameSet
            // 
            this.CheckReportNameSet.Activities.Add(this.IsReportNameSet);
            this.CheckReportNameSet.Name = "CheckReportNameSet";
            // 
            // GetPrintConfigurationFromSupplementaryDeclaration
            // 
            activitybind29.Name = "FindDeclaration";
            activitybind29.Path = "DeclarationSummary";
            this.GetPrintConfigurationFromSupplementaryDeclaration.Name = "GetPrintConfigurationFromSupplementaryDeclaration";
            activitybind30.Name = "DetermineUserFromDeclaration";
            activitybind30.Path = "UserId";
            this.GetPrintConfigurationFromSupplementaryDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromDeclarationActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind30)));
            this.GetPrintConfigurationFromSupplementaryDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromDeclarationActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind29)));
            // 
            // UpdateSupplementaryDeclarationPrintObjectWithDeclarationData
            // 
            activitybind31.Name = "FindDeclaration";
            activitybind31.Path = "DeclarationSummary.Id";
            this.UpdateSupplementaryDeclarationPrintObjectWithDeclarationData.Name = "UpdateSupplementaryDeclarationPrintObjectWithDeclarationData";
            activitybind32.Name = "CreateSupplementaryDeclarationPrintObject";
            activitybind32.Path = "ObjectToPrint";
            this.UpdateSupplementaryDeclarationPrintObjectWithDeclarationData.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdatePrintObjectWithDeclarationDataActivity.SerializedPrintObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind32)));
            this.UpdateSupplementaryDeclarationPrintObjectWithDeclarationData.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdatePrintObjectWithDeclarationDataActivity.DeclarationIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind31)));
            // 
            // CreateSupplementaryDeclarationPrintObject
            // 
            this.CreateSupplementaryDeclarationPrintObject.BadgeCode = null;
            this.CreateSupplementaryDeclarationPrintObject.GatewayName = "Ccsuk";
            this.CreateSupplementaryDeclarationPrintObject.Name = "CreateSupplementaryDeclarationPrintObject";
            activitybind33.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind33.Path = "MessageToProcess";
            activitybind34.Name = "FindDeclaration";
            activitybind34.Path = "DeclarationSummary.Id";
            activitybind35.Name = "DetermineUserFromDeclaration";
            activitybind35.Path = "UserId";
            this.CreateSupplementaryDeclarationPrintObject.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity.ReportOwnerObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind34)));
            this.CreateSupplementaryDeclarationPrintObject.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity.ReportMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind33)));
            this.CreateSupplementaryDeclarationPrintObject.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity.ReportUserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind35)));
            // 
            // DetermineUserFromDeclaration
            // 
            activitybind36.Name = "FindDeclaration";
            activitybind36.Path = "DeclarationSummary";
            this.DetermineUserFromDeclaration.Name = "DetermineUserFromDeclaration";
            this.DetermineUserFromDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.DetermineUserFromDeclarationActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind36)));
            // 
            // CheckC88Required
            // 
            this.CheckC88Required.Activities.Add(this.C88Required);
            this.CheckC88Required.Name = "CheckC88Required";
            // 
            // DetermineC88PrintRequiredForCusres
            // 
            activitybind37.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind37.Path = "MessageToProcess";
            activitybind38.Name = "FindDeclaration";
            activitybind38.Path = "DeclarationSummary";
            this.DetermineC88PrintRequiredForCusres.Name = "DetermineC88PrintRequiredForCusres";
            activitybind39.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind39.Path = "SourceGateway";
            this.DetermineC88PrintRequiredForCusres.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.DetermineC88PrintRequiredActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind38)));
            this.DetermineC88PrintRequiredForCusres.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.DetermineC88PrintRequiredActivity.SourceGatewayProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind39)));
            this.DetermineC88PrintRequiredForCusres.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.DetermineC88PrintRequiredActivity.CusresMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind37)));
            // 
            // PrintC21Report
            // 
            activitybind40.Name = "PrintAcceptanceResponseReport";
            activitybind40.Path = "Author";
            activitybind41.Name = "PrintAcceptanceResponseReport";
            activitybind41.Path = "BadgeCode";
            this.PrintC21Report.Name = "PrintC21Report";
            activitybind42.Name = "FindDeclaration";
            activitybind42.Path = "DeclarationSummary";
            activitybind43.Name = "PrintAcceptanceResponseReport";
            activitybind43.Path = "PrintClientName";
            activitybind44.Name = "PrintAcceptanceResponseReport";
            activitybind44.Path = "ReferenceNumber";
            this.PrintC21Report.ReportName = "C21Report";
            activitybind45.Name = "PrintAcceptanceResponseReport";
            activitybind45.Path = "UserRole";
            this.PrintC21Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind44)));
            this.PrintC21Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.PrintClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind43)));
            this.PrintC21Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.UserRoleProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind45)));
            this.PrintC21Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.BadgeCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind41)));
            this.PrintC21Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.AuthorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind40)));
            this.PrintC21Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ObjectToPrintProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind42)));
            // 
            // YesItCertainlyIs
            // 
            this.YesItCertainlyIs.Activities.Add(this.LetTheJobKnowSomethingHasChanged);
            this.YesItCertainlyIs.Activities.Add(this.UnlinkDeclarationFromJobIfDeleted);
            this.YesItCertainlyIs.Activities.Add(this.SetFinalisationStatusOnJob);
            this.YesItCertainlyIs.Activities.Add(this.UpdateTheJob);
            codecondition1.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.CheckIsDeclarationAssociatedToJob);
            this.YesItCertainlyIs.Condition = codecondition1;
            this.YesItCertainlyIs.Name = "YesItCertainlyIs";
            // 
            // ObjectLinked
            // 
            this.ObjectLinked.Activities.Add(this.FindAgentInventoryRecord);
            this.ObjectLinked.Activities.Add(this.IsLinkedInventoryFound);
            ruleconditionreference4.ConditionName = "CheckGatewayIsCcsuk";
            this.ObjectLinked.Condition = ruleconditionreference4;
            this.ObjectLinked.Name = "ObjectLinked";
            // 
            // C130ReportIsNeeded
            // 
            this.C130ReportIsNeeded.Activities.Add(this.GetC130ReportConfiguration);
            this.C130ReportIsNeeded.Activities.Add(this.GetUserFromDeclaration);
            this.C130ReportIsNeeded.Activities.Add(this.PrintC130Report);
            ruleconditionreference5.ConditionName = "PrintC130Report";
            this.C130ReportIsNeeded.Condition = ruleconditionreference5;
            this.C130ReportIsNeeded.Name = "C130ReportIsNeeded";
            // 
            // DeclarationIsIsdOrIsw
            // 
            this.DeclarationIsIsdOrIsw.Activities.Add(this.DetermineUserFromDeclaration);
            this.DeclarationIsIsdOrIsw.Activities.Add(this.CreateSupplementaryDeclarationPrintObject);
            this.DeclarationIsIsdOrIsw.Activities.Add(this.UpdateSupplementaryDeclarationPrintObjectWithDeclarationData);
            this.DeclarationIsIsdOrIsw.Activities.Add(this.GetPrintConfigurationFromSupplementaryDeclaration);
            this.DeclarationIsIsdOrIsw.Activities.Add(this.CheckReportNameSet);
            ruleconditionreference6.ConditionName = "DeclarationIsIsdOrIsw";
            this.DeclarationIsIsdOrIsw.Condition = ruleconditionreference6;
            this.DeclarationIsIsdOrIsw.Name = "DeclarationIsIsdOrIsw";
            // 
            // PrintC88
            // 
            this.PrintC88.Activities.Add(this.DetermineC88PrintRequiredForCusres);
            this.PrintC88.Activities.Add(this.CheckC88Required);
            this.PrintC88.Name = "PrintC88";
            // 
            // PrintC21
            // 
            this.PrintC21.Activities.Add(this.PrintC21Report);
            ruleconditionreference7.ConditionName = "IsDeclarationTypeIcr";
            this.PrintC21.Condition = ruleconditionreference7;
            this.PrintC21.Name = "PrintC21";
            // 
            // PublishErrorResponseGlobalNotification
            // 
            activitybind46.Name = "LookupOriginatingObject";
            activitybind46.Path = "OriginalBusinessObjectSummary";
            this.PublishErrorResponseGlobalNotification.EventName = "declarationErrorResponse";
            this.PublishErrorResponseGlobalNotification.Name = "PublishErrorResponseGlobalNotification";
            this.PublishErrorResponseGlobalNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind46)));
            // 
            // UnlockDeclarationObject
            // 
            activitybind47.Name = "LookupOriginatingObject";
            activitybind47.Path = "OriginalBusinessObjectSummary.Id";
            this.UnlockDeclarationObject.LockOrUnlock = CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.LockDeclarationEnum.Unlock;
            this.UnlockDeclarationObject.Name = "UnlockDeclarationObject";
            this.UnlockDeclarationObject.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.LockOrUnlockDeclarationActivity.DeclarationIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind47)));
            // 
            // IsThisDeclarationLinkedToAJob
            // 
            this.IsThisDeclarationLinkedToAJob.Activities.Add(this.YesItCertainlyIs);
            this.IsThisDeclarationLinkedToAJob.Name = "IsThisDeclarationLinkedToAJob";
            // 
            // LookforAJob
            // 
            this.LookforAJob.Name = "LookforAJob";
            this.LookforAJob.ExecuteCode += new System.EventHandler(this.CheckJobAssociatedToDeclarationForMessageWithoutDucr);
            // 
            // IsObjectLinkedToInventory
            // 
            this.IsObjectLinkedToInventory.Activities.Add(this.ObjectLinked);
            this.IsObjectLinkedToInventory.Name = "IsObjectLinkedToInventory";
            // 
            // ProcessUnknownErrorCusresResponse
            // 
            activitybind48.Name = "LookupOriginatingObject";
            activitybind48.Path = "OriginalBusinessObjectSummary";
            this.ProcessUnknownErrorCusresResponse.EdiMessage = null;
            this.ProcessUnknownErrorCusresResponse.Name = "ProcessUnknownErrorCusresResponse";
            this.ProcessUnknownErrorCusresResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.ProcessErrorCusresResponseActivity.BusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind48)));
            // 
            // UpdateDeclarationFromAnErrorResponse
            // 
            activitybind49.Name = "LookupOriginatingObject";
            activitybind49.Path = "OriginalBusinessObjectSummary";
            this.UpdateDeclarationFromAnErrorResponse.GatewayName = "Ccsuk";
            this.UpdateDeclarationFromAnErrorResponse.Name = "UpdateDeclarationFromAnErrorResponse";
            activitybind50.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind50.Path = "MessageToProcess";
            this.UpdateDeclarationFromAnErrorResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationFromResponseActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind49)));
            this.UpdateDeclarationFromAnErrorResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationFromResponseActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind50)));
            // 
            // NotifyJobLinksUpdate
            // 
            activitybind51.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind51.Path = "JobHeaderSummary";
            this.NotifyJobLinksUpdate.EventName = "jobLinksUpdate";
            this.NotifyJobLinksUpdate.Name = "NotifyJobLinksUpdate";
            this.NotifyJobLinksUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind51)));
            // 
            // UpdateJobHeaderAssociatedWithOleDeclaration
            // 
            activitybind52.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind52.Path = "JobHeaderSummary";
            this.UpdateJobHeaderAssociatedWithOleDeclaration.Name = "UpdateJobHeaderAssociatedWithOleDeclaration";
            this.UpdateJobHeaderAssociatedWithOleDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobHeaderFinalisedStatusActivity.JobHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind52)));
            // 
            // RemoveDeletedDeclarationLink
            // 
            activitybind53.Name = "LookupOriginatingObject";
            activitybind53.Path = "OriginalBusinessObjectSummary";
            this.RemoveDeletedDeclarationLink.Name = "RemoveDeletedDeclarationLink";
            this.RemoveDeletedDeclarationLink.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.UnlinkDeletedDeclarationFromJobActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind53)));
            // 
            // UpdatedJobHeaderModifiedOn
            // 
            activitybind54.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind54.Path = "JobHeaderSummary";
            this.UpdatedJobHeaderModifiedOn.Name = "UpdatedJobHeaderModifiedOn";
            this.UpdatedJobHeaderModifiedOn.PreventJobUpdateModifiedOn = false;
            this.UpdatedJobHeaderModifiedOn.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobLinkedEntitiesModifiedOnActivity.JobHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind54)));
            // 
            // UpdateErrorStatusOnAgentInventory
            // 
            activitybind55.Name = "FindAgentInventoryFromErrorCusres";
            activitybind55.Path = "AgentInventorySummary.Id";
            this.UpdateErrorStatusOnAgentInventory.InventoryStatus = CYRETIX.Sequoia.DirectDataAccess.InventoryStatusEnum.Error;
            this.UpdateErrorStatusOnAgentInventory.Name = "UpdateErrorStatusOnAgentInventory";
            this.UpdateErrorStatusOnAgentInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn.UpdateStatusOnAgentInventoryActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind55)));
            // 
            // PublishDeclarationAcceptanceNotificationEvent
            // 
            activitybind56.Name = "GenerateDeclarationAcceptanceNotificationInternalPayload";
            activitybind56.Path = "Payload";
            this.PublishDeclarationAcceptanceNotificationEvent.EventName = "declarationAcceptanceNotification";
            this.PublishDeclarationAcceptanceNotificationEvent.Name = "PublishDeclarationAcceptanceNotificationEvent";
            this.PublishDeclarationAcceptanceNotificationEvent.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind56)));
            // 
            // PrintEssReportAndLoi
            // 
            activitybind57.Name = "PrintAcceptanceResponseReport";
            activitybind57.Path = "Author";
            activitybind58.Name = "PrintAcceptanceResponseReport";
            activitybind58.Path = "BadgeCode";
            activitybind59.Name = "FindDeclaration";
            activitybind59.Path = "DeclarationSummary";
            this.PrintEssReportAndLoi.LoiReportName = "EssLoiReport";
            this.PrintEssReportAndLoi.Name = "PrintEssReportAndLoi";
            activitybind60.Name = "FindDeclaration";
            activitybind60.Path = "DeclarationSummary";
            activitybind61.Name = "PrintAcceptanceResponseReport";
            activitybind61.Path = "PrintClientName";
            activitybind62.Name = "PrintAcceptanceResponseReport";
            activitybind62.Path = "ReferenceNumber";
            this.PrintEssReportAndLoi.ReportName = "EssReport";
            activitybind63.Name = "PrintAcceptanceResponseReport";
            activitybind63.Path = "UserRole";
            this.PrintEssReportAndLoi.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PrintExportReportAndLoiActivity.BadgeCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind58)));
            this.PrintEssReportAndLoi.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PrintExportReportAndLoiActivity.AuthorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind57)));
            this.PrintEssReportAndLoi.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PrintExportReportAndLoiActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind59)));
            this.PrintEssReportAndLoi.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PrintExportReportAndLoiActivity.UserRoleProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind63)));
            this.PrintEssReportAndLoi.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PrintExportReportAndLoiActivity.ReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind62)));
            this.PrintEssReportAndLoi.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PrintExportReportAndLoiActivity.PrintClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind61)));
            this.PrintEssReportAndLoi.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PrintExportReportAndLoiActivity.ObjectToPrintProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind60)));
            // 
            // ProduceEadAndLoiReport
            // 
            activitybind64.Name = "PrintAcceptanceResponseReport";
            activitybind64.Path = "Author";
            activitybind65.Name = "PrintAcceptanceResponseReport";
            activitybind65.Path = "BadgeCode";
            activitybind66.Name = "FindDeclaration";
            activitybind66.Path = "DeclarationSummary";
            this.ProduceEadAndLoiReport.Name = "ProduceEadAndLoiReport";
            activitybind67.Name = "FindDeclaration";
            activitybind67.Path = "DeclarationSummary";
            activitybind68.Name = "PrintAcceptanceResponseReport";
            activitybind68.Path = "PrintClientName";
            activitybind69.Name = "PrintAcceptanceResponseReport";
            activitybind69.Path = "ReferenceNumber";
            activitybind70.Name = "PrintAcceptanceResponseReport";
            activitybind70.Path = "UserRole";
            this.ProduceEadAndLoiReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.ProduceEadAndLoiReportActivity.ReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind69)));
            this.ProduceEadAndLoiReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.ProduceEadAndLoiReportActivity.PrintClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind68)));
            this.ProduceEadAndLoiReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.ProduceEadAndLoiReportActivity.UserRoleProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind70)));
            this.ProduceEadAndLoiReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.ProduceEadAndLoiReportActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind66)));
            this.ProduceEadAndLoiReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.ProduceEadAndLoiReportActivity.BadgeCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind65)));
            this.ProduceEadAndLoiReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.ProduceEadAndLoiReportActivity.AuthorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind64)));
            this.ProduceEadAndLoiReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.ProduceEadAndLoiReportActivity.ObjectToPrintProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind67)));
            // 
            // FinaliseNonInventoryLinkedDeclaration
            // 
            activitybind71.Name = "FindDeclaration";
            activitybind71.Path = "DeclarationSummary";
            this.FinaliseNonInventoryLinkedDeclaration.Name = "FinaliseNonInventoryLinkedDeclaration";
            activitybind72.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind72.Path = "MessageToProcess";
            this.FinaliseNonInventoryLinkedDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.FinaliseNonInventoryLinkedDeclarationActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind71)));
            this.FinaliseNonInventoryLinkedDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.FinaliseNonInventoryLinkedDeclarationActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind72)));
            // 
            // MaintainCustomsWarehouseStockOnAcceptance
            // 
            activitybind73.Name = "FindDeclaration";
            activitybind73.Path = "DeclarationSummary";
            this.MaintainCustomsWarehouseStockOnAcceptance.Name = "MaintainCustomsWarehouseStockOnAcceptance";
            this.MaintainCustomsWarehouseStockOnAcceptance.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.CustomsWarehousing.MaintainCustomsWarehouseStockActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind73)));
            // 
            // UpdateCfspDeclaration
            // 
            activitybind74.Name = "FindDeclaration";
            activitybind74.Path = "DeclarationSummary";
            this.UpdateCfspDeclaration.Name = "UpdateCfspDeclaration";
            this.UpdateCfspDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateCfspDeclarationActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind74)));
            // 
            // CheckC130ReportRequirement
            // 
            this.CheckC130ReportRequirement.Activities.Add(this.C130ReportIsNeeded);
            this.CheckC130ReportRequirement.Name = "CheckC130ReportRequirement";
            // 
            // DetermineC130ReportRequired
            // 
            activitybind75.Name = "FindDeclaration";
            activitybind75.Path = "DeclarationSummary";
            this.DetermineC130ReportRequired.Name = "DetermineC130ReportRequired";
            activitybind76.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind76.Path = "MessageToProcess";
            this.DetermineC130ReportRequired.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.DetermineC130ReportRequiredActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind75)));
            this.DetermineC130ReportRequired.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.DetermineC130ReportRequiredActivity.ReceivedCusresMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind76)));
            // 
            // IsDeclarationIsdOrIsw
            // 
            this.IsDeclarationIsdOrIsw.Activities.Add(this.DeclarationIsIsdOrIsw);
            this.IsDeclarationIsdOrIsw.Name = "IsDeclarationIsdOrIsw";
            // 
            // ShouldPrintC21
            // 
            this.ShouldPrintC21.Activities.Add(this.PrintC21);
            this.ShouldPrintC21.Activities.Add(this.PrintC88);
            this.ShouldPrintC21.Name = "ShouldPrintC21";
            // 
            // DoPrintDtiE2Report
            // 
            activitybind77.Name = "PrintDtiE2Report";
            activitybind77.Path = "Author";
            activitybind78.Name = "PrintDtiE2Report";
            activitybind78.Path = "BadgeCode";
            this.DoPrintDtiE2Report.Name = "DoPrintDtiE2Report";
            activitybind79.Name = "PrintDtiE2Report";
            activitybind79.Path = "ObjectToPrint";
            activitybind80.Name = "PrintDtiE2Report";
            activitybind80.Path = "PrintClientName";
            activitybind81.Name = "PrintDtiE2Report";
            activitybind81.Path = "ReferenceNumber";
            activitybind82.Name = "PrintDtiE2Report";
            activitybind82.Path = "ReportName";
            activitybind83.Name = "PrintDtiE2Report";
            activitybind83.Path = "UserRole";
            this.DoPrintDtiE2Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind81)));
            this.DoPrintDtiE2Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.PrintClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind80)));
            this.DoPrintDtiE2Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.AuthorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind77)));
            this.DoPrintDtiE2Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.UserRoleProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind83)));
            this.DoPrintDtiE2Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReportNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind82)));
            this.DoPrintDtiE2Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.BadgeCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind78)));
            this.DoPrintDtiE2Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ObjectToPrintProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind79)));
            // 
            // PrintDtiE2Report
            // 
            activitybind84.Name = "FindDeclaration";
            activitybind84.Path = "DeclarationSummary";
            this.PrintDtiE2Report.Name = "PrintDtiE2Report";
            this.PrintDtiE2Report.SadAcceptanceResponseBusinessObjectSummary = null;
            activitybind85.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind85.Path = "MessageToProcess";
            this.PrintDtiE2Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.PrintDtiReportActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind84)));
            this.PrintDtiE2Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.PrintDtiReportActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind85)));
            // 
            // ResponseIsAnError
            // 
            this.ResponseIsAnError.Activities.Add(this.UpdateDeclarationFromAnErrorResponse);
            this.ResponseIsAnError.Activities.Add(this.ProcessUnknownErrorCusresResponse);
            this.ResponseIsAnError.Activities.Add(this.IsObjectLinkedToInventory);
            this.ResponseIsAnError.Activities.Add(this.LookforAJob);
            this.ResponseIsAnError.Activities.Add(this.IsThisDeclarationLinkedToAJob);
            this.ResponseIsAnError.Activities.Add(this.UnlockDeclarationObject);
            this.ResponseIsAnError.Activities.Add(this.PublishErrorResponseGlobalNotification);
            codecondition2.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.CheckMessageIsErrorType);
            this.ResponseIsAnError.Condition = codecondition2;
            this.ResponseIsAnError.Name = "ResponseIsAnError";
            // 
            // IsJobHeaderAssociatedToDeclaration
            // 
            this.IsJobHeaderAssociatedToDeclaration.Activities.Add(this.UpdatedJobHeaderModifiedOn);
            this.IsJobHeaderAssociatedToDeclaration.Activities.Add(this.RemoveDeletedDeclarationLink);
            this.IsJobHeaderAssociatedToDeclaration.Activities.Add(this.UpdateJobHeaderAssociatedWithOleDeclaration);
            this.IsJobHeaderAssociatedToDeclaration.Activities.Add(this.NotifyJobLinksUpdate);
            codecondition3.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.CheckIsOleDeclarationAssociatedToJob);
            this.IsJobHeaderAssociatedToDeclaration.Condition = codecondition3;
            this.IsJobHeaderAssociatedToDeclaration.Name = "IsJobHeaderAssociatedToDeclaration";
            // 
            // AgentInventoryIsFound
            // 
            this.AgentInventoryIsFound.Activities.Add(this.UpdateErrorStatusOnAgentInventory);
            ruleconditionreference8.ConditionName = "AgentInventoryRecordIsFound";
            this.AgentInventoryIsFound.Condition = ruleconditionreference8;
            this.AgentInventoryIsFound.Name = "AgentInventoryIsFound";
            // 
            // PayloadIsAvailable
            // 
            this.PayloadIsAvailable.Activities.Add(this.PublishDeclarationAcceptanceNotificationEvent);
            ruleconditionreference9.ConditionName = "IsPayloadEmpty";
            this.PayloadIsAvailable.Condition = ruleconditionreference9;
            this.PayloadIsAvailable.Name = "PayloadIsAvailable";
            // 
            // DeclarationIsExport
            // 
            this.DeclarationIsExport.Activities.Add(this.ProduceEadAndLoiReport);
            this.DeclarationIsExport.Activities.Add(this.PrintEssReportAndLoi);
            ruleconditionreference10.ConditionName = "DeclarationIsExportType";
            this.DeclarationIsExport.Condition = ruleconditionreference10;
            this.DeclarationIsExport.Name = "DeclarationIsExport";
            // 
            // DeclarationIsImport
            // 
            this.DeclarationIsImport.Activities.Add(this.ShouldPrintC21);
            this.DeclarationIsImport.Activities.Add(this.IsDeclarationIsdOrIsw);
            this.DeclarationIsImport.Activities.Add(this.DetermineC130ReportRequired);
            this.DeclarationIsImport.Activities.Add(this.CheckC130ReportRequirement);
            this.DeclarationIsImport.Activities.Add(this.UpdateCfspDeclaration);
            this.DeclarationIsImport.Activities.Add(this.MaintainCustomsWarehouseStockOnAcceptance);
            this.DeclarationIsImport.Activities.Add(this.FinaliseNonInventoryLinkedDeclaration);
            ruleconditionreference11.ConditionName = "DeclarationIsImportType";
            this.DeclarationIsImport.Condition = ruleconditionreference11;
            this.DeclarationIsImport.Name = "DeclarationIsImport";
            // 
            // ThisIsASdiOrSdwDeclaration
            // 
            this.ThisIsASdiOrSdwDeclaration.Activities.Add(this.PrintDtiE2Report);
            this.ThisIsASdiOrSdwDeclaration.Activities.Add(this.DoPrintDtiE2Report);
            ruleconditionreference12.ConditionName = "IsDeclarationTypeSdiOrSdw";
            this.ThisIsASdiOrSdwDeclaration.Condition = ruleconditionreference12;
            this.ThisIsASdiOrSdwDeclaration.Name = "ThisIsASdiOrSdwDeclaration";
            // 
            // IsResponseAnError
            // 
            this.IsResponseAnError.Activities.Add(this.ResponseIsAnError);
            this.IsResponseAnError.Name = "IsResponseAnError";
            // 
            // UpdateAssociatedJobHeader
            // 
            this.UpdateAssociatedJobHeader.Activities.Add(this.IsJobHeaderAssociatedToDeclaration);
            this.UpdateAssociatedJobHeader.Name = "UpdateAssociatedJobHeader";
            // 
            // SetDeclarationStatusErrorsReportedOnOle
            // 
            activitybind86.Name = "LookupOriginatingObject";
            activitybind86.Path = "OriginalBusinessObjectSummary";
            this.SetDeclarationStatusErrorsReportedOnOle.DeclarationStatus = CYRETIX.Sequoia.DirectDataAccess.DeclarationStatusEnum.DutyErrorsReported;
            this.SetDeclarationStatusErrorsReportedOnOle.Name = "SetDeclarationStatusErrorsReportedOnOle";
            this.SetDeclarationStatusErrorsReportedOnOle.TerminateWorkflow = false;
            this.SetDeclarationStatusErrorsReportedOnOle.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusActivity.DeclarationProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind86)));
            // 
            // IsAgentInventoryFound
            // 
            this.IsAgentInventoryFound.Activities.Add(this.AgentInventoryIsFound);
            this.IsAgentInventoryFound.Name = "IsAgentInventoryFound";
            // 
            // FindAgentInventoryFromErrorCusres
            // 
            activitybind87.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind87.Path = "MessageToProcess";
            activitybind88.Name = "FindDeclaration";
            activitybind88.Path = "DeclarationSummary";
            this.FindAgentInventoryFromErrorCusres.Gateway = "Ccsuk";
            this.FindAgentInventoryFromErrorCusres.Name = "FindAgentInventoryFromErrorCusres";
            this.FindAgentInventoryFromErrorCusres.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.FindAgentInventoryFromCusresActivity.CusresMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind87)));
            this.FindAgentInventoryFromErrorCusres.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.FindAgentInventoryFromCusresActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind88)));
            // 
            // PostProcessDeletedDeclaration
            // 
            activitybind89.Name = "FindDeclaration";
            activitybind89.Path = "DeclarationSummary.Id";
            this.PostProcessDeletedDeclaration.Name = "PostProcessDeletedDeclaration";
            this.PostProcessDeletedDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PostProcessDeletedDeclarationActivity.DeclarationIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind89)));
            // 
            // CheckPayloadAvailable
            // 
            this.CheckPayloadAvailable.Activities.Add(this.PayloadIsAvailable);
            this.CheckPayloadAvailable.Name = "CheckPayloadAvailable";
            // 
            // GenerateDeclarationAcceptanceNotificationInternalPayload
            // 
            activitybind90.Name = "FindDeclaration";
            activitybind90.Path = "DeclarationSummary.Id";
            this.GenerateDeclarationAcceptanceNotificationInternalPayload.Name = "GenerateDeclarationAcceptanceNotificationInternalPayload";
            this.GenerateDeclarationAcceptanceNotificationInternalPayload.Payload = null;
            this.GenerateDeclarationAcceptanceNotificationInternalPayload.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GenerateDeclarationAcceptanceNotificationInternalPayloadActivity.DeclarationIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind90)));
            // 
            // PublishDeclarationResponseReceived
            // 
            activitybind91.Name = "FindDeclaration";
            activitybind91.Path = "DeclarationSummary";
            this.PublishDeclarationResponseReceived.EventName = "declarationResponse";
            this.PublishDeclarationResponseReceived.Name = "PublishDeclarationResponseReceived";
            this.PublishDeclarationResponseReceived.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind91)));
            // 
            // UpdateCustomsActionJobTaskStatus
            // 
            activitybind92.Name = "FindDeclaration";
            activitybind92.Path = "DeclarationSummary";
            this.UpdateCustomsActionJobTaskStatus.Name = "UpdateCustomsActionJobTaskStatus";
            this.UpdateCustomsActionJobTaskStatus.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.UpdateCustomsActionJobTaskStatusActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind92)));
            // 
            // IsDeclarationImport
            // 
            this.IsDeclarationImport.Activities.Add(this.DeclarationIsImport);
            this.IsDeclarationImport.Activities.Add(this.DeclarationIsExport);
            this.IsDeclarationImport.Name = "IsDeclarationImport";
            // 
            // PrintAcceptanceResponseReport
            // 
            activitybind93.Name = "FindDeclaration";
            activitybind93.Path = "DeclarationSummary";
            this.PrintAcceptanceResponseReport.Name = "PrintAcceptanceResponseReport";
            this.PrintAcceptanceResponseReport.SadAcceptanceResponseBusinessObjectSummary = null;
            activitybind94.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind94.Path = "MessageToProcess";
            this.PrintAcceptanceResponseReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.PrintDtiReportActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind93)));
            this.PrintAcceptanceResponseReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.PrintDtiReportActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind94)));
            // 
            // GetDeclarationType
            // 
            activitybind95.Name = "FindDeclaration";
            activitybind95.Path = "DeclarationSummary";
            this.GetDeclarationType.Name = "GetDeclarationType";
            this.GetDeclarationType.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GetDeclarationTypeFromDeclarationActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind95)));
            // 
            // AutoGenerateItemFavourite
            // 
            activitybind96.Name = "FindDeclaration";
            activitybind96.Path = "DeclarationSummary";
            this.AutoGenerateItemFavourite.Name = "AutoGenerateItemFavourite";
            this.AutoGenerateItemFavourite.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.AutoGenerateItemFavouriteActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind96)));
            // 
            // UpdateCfspFrontierFromReport
            // 
            activitybind97.Name = "FindDeclaration";
            activitybind97.Path = "DeclarationSummary";
            this.UpdateCfspFrontierFromReport.Name = "UpdateCfspFrontierFromReport";
            this.UpdateCfspFrontierFromReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateCfspFrontierFromReportActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind97)));
            // 
            // IsThisASdiOrSdwDeclaration
            // 
            this.IsThisASdiOrSdwDeclaration.Activities.Add(this.ThisIsASdiOrSdwDeclaration);
            this.IsThisASdiOrSdwDeclaration.Name = "IsThisASdiOrSdwDeclaration";
            // 
            // GetDeclarationTypeFromDeclaration
            // 
            activitybind98.Name = "FindDeclaration";
            activitybind98.Path = "DeclarationSummary";
            this.GetDeclarationTypeFromDeclaration.Name = "GetDeclarationTypeFromDeclaration";
            this.GetDeclarationTypeFromDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GetDeclarationTypeFromDeclarationActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind98)));
            // 
            // PrintReport
            // 
            activitybind99.Name = "PopulatePrintableObject";
            activitybind99.Path = "Author";
            activitybind100.Name = "GetPrintConfigurationFromDeclaration";
            activitybind100.Path = "Badge";
            this.PrintReport.Name = "PrintReport";
            activitybind101.Name = "PopulatePrintableObject";
            activitybind101.Path = "ObjectToPrint";
            activitybind102.Name = "GetPrintConfigurationFromDeclaration";
            activitybind102.Path = "PrintClientName";
            activitybind103.Name = "PopulatePrintableObject";
            activitybind103.Path = "ReferenceNumber";
            activitybind104.Name = "PopulatePrintableObject";
            activitybind104.Path = "ReportName";
            activitybind105.Name = "GetPrintConfigurationFromDeclaration";
            activitybind105.Path = "UserRole";
            this.PrintReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind103)));
            this.PrintReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.PrintClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind102)));
            this.PrintReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.AuthorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind99)));
            this.PrintReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.UserRoleProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind105)));
            this.PrintReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReportNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind104)));
            this.PrintReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.BadgeCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind100)));
            this.PrintReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ObjectToPrintProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind101)));
            // 
            // GetPrintConfigurationFromDeclaration
            // 
            activitybind106.Name = "FindDeclaration";
            activitybind106.Path = "DeclarationSummary";
            this.GetPrintConfigurationFromDeclaration.Name = "GetPrintConfigurationFromDeclaration";
            this.GetPrintConfigurationFromDeclaration.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.GetPrintConfigurationFromDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromDeclarationActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind106)));
            // 
            // PopulatePrintableObject
            // 
            this.PopulatePrintableObject.BadgeCode = null;
            activitybind107.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind107.Path = "SourceGateway";
            this.PopulatePrintableObject.Name = "PopulatePrintableObject";
            activitybind108.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind108.Path = "MessageToProcess";
            activitybind109.Name = "FindDeclaration";
            activitybind109.Path = "DeclarationSummary.Id";
            this.PopulatePrintableObject.ReportUserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.PopulatePrintableObject.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind107)));
            this.PopulatePrintableObject.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity.ReportOwnerObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind109)));
            this.PopulatePrintableObject.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity.ReportMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind108)));
            // 
            // DoPrintDtiReport
            // 
            activitybind110.Name = "PrintDtiReport";
            activitybind110.Path = "Author";
            activitybind111.Name = "PrintDtiReport";
            activitybind111.Path = "BadgeCode";
            this.DoPrintDtiReport.Name = "DoPrintDtiReport";
            activitybind112.Name = "PrintDtiReport";
            activitybind112.Path = "ObjectToPrint";
            activitybind113.Name = "PrintDtiReport";
            activitybind113.Path = "PrintClientName";
            activitybind114.Name = "PrintDtiReport";
            activitybind114.Path = "ReferenceNumber";
            activitybind115.Name = "PrintDtiReport";
            activitybind115.Path = "ReportName";
            activitybind116.Name = "PrintDtiReport";
            activitybind116.Path = "UserRole";
            this.DoPrintDtiReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind114)));
            this.DoPrintDtiReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.PrintClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind113)));
            this.DoPrintDtiReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.AuthorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind110)));
            this.DoPrintDtiReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.UserRoleProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind116)));
            this.DoPrintDtiReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReportNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind115)));
            this.DoPrintDtiReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.BadgeCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind111)));
            this.DoPrintDtiReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ObjectToPrintProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind112)));
            // 
            // DeclarationIsNotOle
            // 
            this.DeclarationIsNotOle.Activities.Add(this.IsResponseAnError);
            this.DeclarationIsNotOle.Name = "DeclarationIsNotOle";
            // 
            // OriginatingDeclarationWasOle
            // 
            this.OriginatingDeclarationWasOle.Activities.Add(this.SetDeclarationStatusErrorsReportedOnOle);
            this.OriginatingDeclarationWasOle.Activities.Add(this.UpdateAssociatedJobHeader);
            ruleconditionreference13.ConditionName = "DeclarationTypeIsOle";
            this.OriginatingDeclarationWasOle.Condition = ruleconditionreference13;
            this.OriginatingDeclarationWasOle.Name = "OriginatingDeclarationWasOle";
            // 
            // GatewayIsCcsuk
            // 
            this.GatewayIsCcsuk.Activities.Add(this.FindAgentInventoryFromErrorCusres);
            this.GatewayIsCcsuk.Activities.Add(this.IsAgentInventoryFound);
            ruleconditionreference14.ConditionName = "CheckGatewayIsCcsuk";
            this.GatewayIsCcsuk.Condition = ruleconditionreference14;
            this.GatewayIsCcsuk.Name = "GatewayIsCcsuk";
            // 
            // DeclarationHasBeenDeleted
            // 
            this.DeclarationHasBeenDeleted.Activities.Add(this.PostProcessDeletedDeclaration);
            this.DeclarationHasBeenDeleted.Name = "DeclarationHasBeenDeleted";
            // 
            // DeclarationIsNoDeleted
            // 
            this.DeclarationIsNoDeleted.Activities.Add(this.AutoGenerateItemFavourite);
            this.DeclarationIsNoDeleted.Activities.Add(this.GetDeclarationType);
            this.DeclarationIsNoDeleted.Activities.Add(this.PrintAcceptanceResponseReport);
            this.DeclarationIsNoDeleted.Activities.Add(this.IsDeclarationImport);
            this.DeclarationIsNoDeleted.Activities.Add(this.UpdateCustomsActionJobTaskStatus);
            this.DeclarationIsNoDeleted.Activities.Add(this.PublishDeclarationResponseReceived);
            this.DeclarationIsNoDeleted.Activities.Add(this.GenerateDeclarationAcceptanceNotificationInternalPayload);
            this.DeclarationIsNoDeleted.Activities.Add(this.CheckPayloadAvailable);
            ruleconditionreference15.ConditionName = "DeclarationIsNotDeleted";
            this.DeclarationIsNoDeleted.Condition = ruleconditionreference15;
            this.DeclarationIsNoDeleted.Name = "DeclarationIsNoDeleted";
            // 
            // DeclarationTypeIsFrontier
            // 
            this.DeclarationTypeIsFrontier.Activities.Add(this.UpdateCfspFrontierFromReport);
            ruleconditionreference16.ConditionName = "IsDeclarationTypeForReportResponseFrontier";
            this.DeclarationTypeIsFrontier.Condition = ruleconditionreference16;
            this.DeclarationTypeIsFrontier.Name = "DeclarationTypeIsFrontier";
            // 
            // MessageFunctionIs29
            // 
            this.MessageFunctionIs29.Activities.Add(this.GetDeclarationTypeFromDeclaration);
            this.MessageFunctionIs29.Activities.Add(this.IsThisASdiOrSdwDeclaration);
            ruleconditionreference17.ConditionName = "DoesMessageFunctionEqual29";
            this.MessageFunctionIs29.Condition = ruleconditionreference17;
            this.MessageFunctionIs29.Name = "MessageFunctionIs29";
            // 
            // ReportTypeIsH5N1P5P9S1
            // 
            this.ReportTypeIsH5N1P5P9S1.Activities.Add(this.PopulatePrintableObject);
            this.ReportTypeIsH5N1P5P9S1.Activities.Add(this.GetPrintConfigurationFromDeclaration);
            this.ReportTypeIsH5N1P5P9S1.Activities.Add(this.PrintReport);
            this.ReportTypeIsH5N1P5P9S1.Name = "ReportTypeIsH5N1P5P9S1";
            // 
            // ReportTypeNotH5N1P5P9S1
            // 
            this.ReportTypeNotH5N1P5P9S1.Activities.Add(this.DoPrintDtiReport);
            ruleconditionreference18.ConditionName = "IsReportTypeH5N1P5P9S1";
            this.ReportTypeNotH5N1P5P9S1.Condition = ruleconditionreference18;
            this.ReportTypeNotH5N1P5P9S1.Name = "ReportTypeNotH5N1P5P9S1";
            // 
            // PrintDutyErrorResponse
            // 
            activitybind117.Name = "UpdateOriginalDeclarationReportsFromTrainingModeEntry";
            activitybind117.Path = "Author";
            activitybind118.Name = "GetPrintConfigurationFromTrainingDeclaration";
            activitybind118.Path = "Badge";
            this.PrintDutyErrorResponse.Name = "PrintDutyErrorResponse";
            activitybind119.Name = "UpdateOriginalDeclarationReportsFromTrainingModeEntry";
            activitybind119.Path = "ObjectToPrint";
            activitybind120.Name = "GetPrintConfigurationFromTrainingDeclaration";
            activitybind120.Path = "PrintClientName";
            activitybind121.Name = "UpdateOriginalDeclarationReportsFromTrainingModeEntry";
            activitybind121.Path = "ReferenceNumber";
            this.PrintDutyErrorResponse.ReportName = "DutyAndVatCalculationErrorReport";
            activitybind122.Name = "UpdateOriginalDeclarationReportsFromTrainingModeEntry";
            activitybind122.Path = "UserRole";
            this.PrintDutyErrorResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind121)));
            this.PrintDutyErrorResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.PrintClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind120)));
            this.PrintDutyErrorResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.AuthorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind117)));
            this.PrintDutyErrorResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.BadgeCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind118)));
            this.PrintDutyErrorResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ObjectToPrintProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind119)));
            this.PrintDutyErrorResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.UserRoleProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind122)));
            // 
            // PrintDutyCalculation
            // 
            activitybind123.Name = "UpdateOriginalDeclarationReportsFromTrainingModeEntry";
            activitybind123.Path = "Author";
            activitybind124.Name = "GetPrintConfigurationFromTrainingDeclaration";
            activitybind124.Path = "Badge";
            this.PrintDutyCalculation.Name = "PrintDutyCalculation";
            activitybind125.Name = "UpdateOriginalDeclarationReportsFromTrainingModeEntry";
            activitybind125.Path = "ObjectToPrint";
            activitybind126.Name = "GetPrintConfigurationFromTrainingDeclaration";
            activitybind126.Path = "PrintClientName";
            activitybind127.Name = "UpdateOriginalDeclarationReportsFromTrainingModeEntry";
            activitybind127.Path = "ReferenceNumber";
            this.PrintDutyCalculation.ReportName = "DutyAndVatCalculationReport";
            activitybind128.Name = "UpdateOriginalDeclarationReportsFromTrainingModeEntry";
            activitybind128.Path = "UserRole";
            this.PrintDutyCalculation.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.AuthorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind123)));
            this.PrintDutyCalculation.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.BadgeCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind124)));
            this.PrintDutyCalculation.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ObjectToPrintProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind125)));
            this.PrintDutyCalculation.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.PrintClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind126)));
            this.PrintDutyCalculation.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind127)));
            this.PrintDutyCalculation.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.UserRoleProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind128)));
            // 
            // CheckOriginatingDeclarationWasOle
            // 
            this.CheckOriginatingDeclarationWasOle.Activities.Add(this.OriginatingDeclarationWasOle);
            this.CheckOriginatingDeclarationWasOle.Activities.Add(this.DeclarationIsNotOle);
            this.CheckOriginatingDeclarationWasOle.Name = "CheckOriginatingDeclarationWasOle";
            // 
            // GetOriginatingDeclarationType
            // 
            activitybind129.Name = "LookupOriginatingObject";
            activitybind129.Path = "OriginalBusinessObjectSummary";
            this.GetOriginatingDeclarationType.Name = "GetOriginatingDeclarationType";
            this.GetOriginatingDeclarationType.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GetDeclarationTypeFromDeclarationActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind129)));
            // 
            // PublishErrorResponse
            // 
            activitybind130.Name = "FindDeclaration";
            activitybind130.Path = "DeclarationSummary";
            this.PublishErrorResponse.EventName = "declarationErrorResponse";
            this.PublishErrorResponse.Name = "PublishErrorResponse";
            this.PublishErrorResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind130)));
            // 
            // IsGatewayCcsuk
            // 
            this.IsGatewayCcsuk.Activities.Add(this.GatewayIsCcsuk);
            this.IsGatewayCcsuk.Name = "IsGatewayCcsuk";
            // 
            // ProcessErrorCusresResponse
            // 
            activitybind131.Name = "FindDeclaration";
            activitybind131.Path = "DeclarationSummary";
            activitybind132.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind132.Path = "MessageToProcess";
            this.ProcessErrorCusresResponse.Name = "ProcessErrorCusresResponse";
            this.ProcessErrorCusresResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.ProcessErrorCusresResponseActivity.BusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind131)));
            this.ProcessErrorCusresResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.ProcessErrorCusresResponseActivity.EdiMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind132)));
            // 
            // IsDeclarationDeleted
            // 
            this.IsDeclarationDeleted.Activities.Add(this.DeclarationIsNoDeleted);
            this.IsDeclarationDeleted.Activities.Add(this.DeclarationHasBeenDeleted);
            this.IsDeclarationDeleted.Name = "IsDeclarationDeleted";
            // 
            // UpdateDeclarationStatusFromIcsCode
            // 
            activitybind133.Name = "FindDeclaration";
            activitybind133.Path = "DeclarationSummary";
            activitybind134.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind134.Path = "MessageToProcess";
            this.UpdateDeclarationStatusFromIcsCode.Name = "UpdateDeclarationStatusFromIcsCode";
            activitybind135.Name = "GetOriginalIcsCodeForDeclarationResponse";
            activitybind135.Path = "IcsCode";
            this.UpdateDeclarationStatusFromIcsCode.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusFromSadAcceptanceResponseActivity.PreviousIcsCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind135)));
            this.UpdateDeclarationStatusFromIcsCode.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusFromSadAcceptanceResponseActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind133)));
            this.UpdateDeclarationStatusFromIcsCode.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusFromSadAcceptanceResponseActivity.MessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind134)));
            // 
            // GetOriginalIcsCodeForDeclarationResponse
            // 
            activitybind136.Name = "FindDeclaration";
            activitybind136.Path = "DeclarationSummary";
            this.GetOriginalIcsCodeForDeclarationResponse.Name = "GetOriginalIcsCodeForDeclarationResponse";
            this.GetOriginalIcsCodeForDeclarationResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.GetIcsCodeFromLatestDeclarationAcceptanceResponseActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind136)));
            // 
            // publishGlobalNotificationActivity1
            // 
            activitybind137.Name = "generateDeclarationArrivedNotificationInternalPayloadActivity1";
            activitybind137.Path = "Payload";
            this.publishGlobalNotificationActivity1.EventName = "declarationArrivedNotification";
            this.publishGlobalNotificationActivity1.Name = "publishGlobalNotificationActivity1";
            this.publishGlobalNotificationActivity1.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind137)));
            // 
            // generateDeclarationArrivedNotificationInternalPayloadActivity1
            // 
            activitybind138.Name = "FindDeclaration";
            activitybind138.Path = "DeclarationSummary.Id";
            this.generateDeclarationArrivedNotificationInternalPayloadActivity1.Name = "generateDeclarationArrivedNotificationInternalPayloadActivity1";
            this.generateDeclarationArrivedNotificationInternalPayloadActivity1.Payload = null;
            this.generateDeclarationArrivedNotificationInternalPayloadActivity1.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GenerateDeclarationArrivedNotificationInternalPayloadActivity.DeclarationIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind138)));
            // 
            // MaintainCustomsWarehouseStockOnArrivalAcceptance
            // 
            activitybind139.Name = "FindDeclaration";
            activitybind139.Path = "DeclarationSummary";
            this.MaintainCustomsWarehouseStockOnArrivalAcceptance.Name = "MaintainCustomsWarehouseStockOnArrivalAcceptance";
            this.MaintainCustomsWarehouseStockOnArrivalAcceptance.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.CustomsWarehousing.MaintainCustomsWarehouseStockActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind139)));
            // 
            // CheckDeclarationIsFrontier
            // 
            this.CheckDeclarationIsFrontier.Activities.Add(this.DeclarationTypeIsFrontier);
            this.CheckDeclarationIsFrontier.Name = "CheckDeclarationIsFrontier";
            // 
            // DetermineCfspDeclarationTypeForReportResponse
            // 
            activitybind140.Name = "FindDeclaration";
            activitybind140.Path = "DeclarationSummary";
            this.DetermineCfspDeclarationTypeForReportResponse.Name = "DetermineCfspDeclarationTypeForReportResponse";
            this.DetermineCfspDeclarationTypeForReportResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.DetermineCfspDeclarationTypeActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind140)));
            // 
            // IsMessageFunction29
            // 
            this.IsMessageFunction29.Activities.Add(this.MessageFunctionIs29);
            this.IsMessageFunction29.Name = "IsMessageFunction29";
            // 
            // CheckReportType
            // 
            this.CheckReportType.Activities.Add(this.ReportTypeNotH5N1P5P9S1);
            this.CheckReportType.Activities.Add(this.ReportTypeIsH5N1P5P9S1);
            this.CheckReportType.Name = "CheckReportType";
            // 
            // PrintDtiReport
            // 
            activitybind141.Name = "FindDeclaration";
            activitybind141.Path = "DeclarationSummary";
            this.PrintDtiReport.Name = "PrintDtiReport";
            activitybind142.Name = "CreateResponse";
            activitybind142.Path = "ReportResponse";
            activitybind143.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind143.Path = "MessageToProcess";
            this.PrintDtiReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.PrintDtiReportActivity.SadAcceptanceResponseBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind142)));
            this.PrintDtiReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.PrintDtiReportActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind141)));
            this.PrintDtiReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.PrintDtiReportActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind143)));
            // 
            // PrintNewC88Report
            // 
            activitybind144.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind144.Path = "MessageToProcess";
            activitybind145.Name = "FindDeclaration";
            activitybind145.Path = "DeclarationSummary";
            this.PrintNewC88Report.Name = "PrintNewC88Report";
            activitybind146.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind146.Path = "SourceGateway";
            this.PrintNewC88Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.PrintNewC88ReportActivity.CusresMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind144)));
            this.PrintNewC88Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.PrintNewC88ReportActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind145)));
            this.PrintNewC88Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.PrintNewC88ReportActivity.SourceGatewayProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind146)));
            // 
            // UpdateDeclarationStatusFromMessage
            // 
            activitybind147.Name = "FindDeclaration";
            activitybind147.Path = "DeclarationSummary";
            activitybind148.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind148.Path = "MessageToProcess";
            this.UpdateDeclarationStatusFromMessage.Name = "UpdateDeclarationStatusFromMessage";
            activitybind149.Name = "GetOriginalIcsCode";
            activitybind149.Path = "IcsCode";
            this.UpdateDeclarationStatusFromMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusFromSadAcceptanceResponseActivity.PreviousIcsCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind149)));
            this.UpdateDeclarationStatusFromMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusFromSadAcceptanceResponseActivity.MessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind148)));
            this.UpdateDeclarationStatusFromMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusFromSadAcceptanceResponseActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind147)));
            // 
            // AnErrorResponse
            // 
            this.AnErrorResponse.Activities.Add(this.PrintDutyErrorResponse);
            this.AnErrorResponse.Name = "AnErrorResponse";
            // 
            // AnAcceptanceResponse
            // 
            this.AnAcceptanceResponse.Activities.Add(this.PrintDutyCalculation);
            codecondition4.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.CheckMessageType);
            this.AnAcceptanceResponse.Condition = codecondition4;
            this.AnAcceptanceResponse.Name = "AnAcceptanceResponse";
            // 
            // DeclarationType
            // 
            this.DeclarationType.Activities.Add(this.GetOriginatingDeclarationType);
            this.DeclarationType.Activities.Add(this.CheckOriginatingDeclarationWasOle);
            ruleconditionreference19.ConditionName = "IsDeclarationType";
            this.DeclarationType.Condition = ruleconditionreference19;
            this.DeclarationType.Name = "DeclarationType";
            // 
            // ErrorResponse
            // 
            this.ErrorResponse.Activities.Add(this.ProcessErrorCusresResponse);
            this.ErrorResponse.Activities.Add(this.IsGatewayCcsuk);
            this.ErrorResponse.Activities.Add(this.PublishErrorResponse);
            this.ErrorResponse.Name = "ErrorResponse";
            // 
            // MessageIsValidResponse
            // 
            this.MessageIsValidResponse.Activities.Add(this.GetOriginalIcsCodeForDeclarationResponse);
            this.MessageIsValidResponse.Activities.Add(this.UpdateDeclarationStatusFromIcsCode);
            this.MessageIsValidResponse.Activities.Add(this.IsDeclarationDeleted);
            codecondition5.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.CheckMessageType);
            this.MessageIsValidResponse.Condition = codecondition5;
            this.MessageIsValidResponse.Name = "MessageIsValidResponse";
            // 
            // publishEvent
            // 
            this.publishEvent.Activities.Add(this.generateDeclarationArrivedNotificationInternalPayloadActivity1);
            this.publishEvent.Activities.Add(this.publishGlobalNotificationActivity1);
            ruleconditionreference20.ConditionName = "ShouldPublish";
            this.publishEvent.Condition = ruleconditionreference20;
            this.publishEvent.Name = "publishEvent";
            // 
            // ReportTypeIsE2XH
            // 
            this.ReportTypeIsE2XH.Activities.Add(this.DetermineCfspDeclarationTypeForReportResponse);
            this.ReportTypeIsE2XH.Activities.Add(this.CheckDeclarationIsFrontier);
            this.ReportTypeIsE2XH.Activities.Add(this.MaintainCustomsWarehouseStockOnArrivalAcceptance);
            ruleconditionreference21.ConditionName = "IsReportTypeE2XH";
            this.ReportTypeIsE2XH.Condition = ruleconditionreference21;
            this.ReportTypeIsE2XH.Name = "ReportTypeIsE2XH";
            // 
            // MessageFunctionIsNot6
            // 
            this.MessageFunctionIsNot6.Activities.Add(this.IsMessageFunction29);
            this.MessageFunctionIsNot6.Name = "MessageFunctionIsNot6";
            // 
            // MessageFunctionIs6
            // 
            this.MessageFunctionIs6.Activities.Add(this.PrintDtiReport);
            this.MessageFunctionIs6.Activities.Add(this.CheckReportType);
            ruleconditionreference22.ConditionName = "DoesMessageFunctionEqual6";
            this.MessageFunctionIs6.Condition = ruleconditionreference22;
            this.MessageFunctionIs6.Name = "MessageFunctionIs6";
            // 
            // C88ReportRequired
            // 
            this.C88ReportRequired.Activities.Add(this.PrintNewC88Report);
            ruleconditionreference23.ConditionName = "ReportIsE2OrH2Variant";
            this.C88ReportRequired.Condition = ruleconditionreference23;
            this.C88ReportRequired.Name = "C88ReportRequired";
            // 
            // StatusCanBeUpdated
            // 
            this.StatusCanBeUpdated.Activities.Add(this.UpdateDeclarationStatusFromMessage);
            ruleconditionreference24.ConditionName = "IsDeclarationStatusUpdateable";
            this.StatusCanBeUpdated.Condition = ruleconditionreference24;
            this.StatusCanBeUpdated.Name = "StatusCanBeUpdated";
            // 
            // IsResponseErrorResponse
            // 
            this.IsResponseErrorResponse.Activities.Add(this.AnAcceptanceResponse);
            this.IsResponseErrorResponse.Activities.Add(this.AnErrorResponse);
            this.IsResponseErrorResponse.Name = "IsResponseErrorResponse";
            // 
            // GetPrintConfigurationFromTrainingDeclaration
            // 
            activitybind150.Name = "FindTrainingDeclaration";
            activitybind150.Path = "DeclarationSummary";
            this.GetPrintConfigurationFromTrainingDeclaration.Name = "GetPrintConfigurationFromTrainingDeclaration";
            this.GetPrintConfigurationFromTrainingDeclaration.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.GetPrintConfigurationFromTrainingDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromDeclarationActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind150)));
            // 
            // UpdateOriginalDeclarationReportsFromTrainingModeEntry
            // 
            activitybind151.Name = "FindTrainingDeclaration";
            activitybind151.Path = "DeclarationSummary";
            activitybind152.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind152.Path = "SourceGateway";
            this.UpdateOriginalDeclarationReportsFromTrainingModeEntry.Name = "UpdateOriginalDeclarationReportsFromTrainingModeEntry";
            this.UpdateOriginalDeclarationReportsFromTrainingModeEntry.ReportRequired = true;
            activitybind153.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind153.Path = "MessageToProcess";
            this.UpdateOriginalDeclarationReportsFromTrainingModeEntry.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateOriginalDeclarationReportsFromTrainingModeEntryActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind153)));
            this.UpdateOriginalDeclarationReportsFromTrainingModeEntry.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateOriginalDeclarationReportsFromTrainingModeEntryActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind152)));
            this.UpdateOriginalDeclarationReportsFromTrainingModeEntry.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateOriginalDeclarationReportsFromTrainingModeEntryActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind151)));
            // 
            // ProcessOrphanedCusresReport
            // 
            activitybind154.Name = "LookupBadgeFromPima";
            activitybind154.Path = "Badge";
            activitybind155.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind155.Path = "SourceGateway";
            this.ProcessOrphanedCusresReport.Name = "ProcessOrphanedCusresReport";
            activitybind156.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind156.Path = "MessageToProcess";
            this.ProcessOrphanedCusresReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.ProcessOrphanedCusresReportActivity.GatewayProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind155)));
            this.ProcessOrphanedCusresReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.ProcessOrphanedCusresReportActivity.BadgeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind154)));
            this.ProcessOrphanedCusresReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.ProcessOrphanedCusresReportActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind156)));
            // 
            // LookupBadgeFromPima
            // 
            this.LookupBadgeFromPima.CodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.Post;
            activitybind157.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind157.Path = "SourceGateway";
            activitybind158.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind158.Path = "MessageToProcess";
            this.LookupBadgeFromPima.Name = "LookupBadgeFromPima";
            activitybind159.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind159.Path = "MessageToProcess.RecipientAddress";
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind157)));
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.MessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind158)));
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.PimaAddressProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind159)));
            // 
            // CheckOriginatingObjectType
            // 
            this.CheckOriginatingObjectType.Activities.Add(this.DeclarationType);
            this.CheckOriginatingObjectType.Name = "CheckOriginatingObjectType";
            // 
            // PublishJobLinksUpdate
            // 
            activitybind160.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind160.Path = "JobHeaderSummary";
            this.PublishJobLinksUpdate.EventName = "jobLinksUpdate";
            this.PublishJobLinksUpdate.Name = "PublishJobLinksUpdate";
            this.PublishJobLinksUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind160)));
            // 
            // UpdateJobHeaderFinalisedStatus
            // 
            activitybind161.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind161.Path = "JobHeaderSummary";
            this.UpdateJobHeaderFinalisedStatus.Name = "UpdateJobHeaderFinalisedStatus";
            this.UpdateJobHeaderFinalisedStatus.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobHeaderFinalisedStatusActivity.JobHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind161)));
            // 
            // UnlinkDeletedDeclarationFromJob
            // 
            activitybind162.Name = "FindDeclaration";
            activitybind162.Path = "DeclarationSummary";
            this.UnlinkDeletedDeclarationFromJob.Name = "UnlinkDeletedDeclarationFromJob";
            this.UnlinkDeletedDeclarationFromJob.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.UnlinkDeletedDeclarationFromJobActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind162)));
            // 
            // UpdateJobLinkedEntitiesModifiedOnDateTime
            // 
            activitybind163.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind163.Path = "JobHeaderSummary";
            this.UpdateJobLinkedEntitiesModifiedOnDateTime.Name = "UpdateJobLinkedEntitiesModifiedOnDateTime";
            this.UpdateJobLinkedEntitiesModifiedOnDateTime.PreventJobUpdateModifiedOn = false;
            this.UpdateJobLinkedEntitiesModifiedOnDateTime.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobLinkedEntitiesModifiedOnActivity.JobHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind163)));
            // 
            // CheckResponseType
            // 
            this.CheckResponseType.Activities.Add(this.MessageIsValidResponse);
            this.CheckResponseType.Activities.Add(this.ErrorResponse);
            this.CheckResponseType.Name = "CheckResponseType";
            // 
            // UpdateDeclarationFromResponse
            // 
            activitybind164.Name = "FindDeclaration";
            activitybind164.Path = "DeclarationSummary";
            this.UpdateDeclarationFromResponse.GatewayName = "Ccsuk";
            this.UpdateDeclarationFromResponse.Name = "UpdateDeclarationFromResponse";
            activitybind165.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind165.Path = "MessageToProcess";
            this.UpdateDeclarationFromResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationFromResponseActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind164)));
            this.UpdateDeclarationFromResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationFromResponseActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind165)));
            // 
            // ShouldPublishArrivalEvent
            // 
            this.ShouldPublishArrivalEvent.Activities.Add(this.publishEvent);
            this.ShouldPublishArrivalEvent.Name = "ShouldPublishArrivalEvent";
            // 
            // ShouldPublishDeclnArrivedNotificationEventActivity
            // 
            this.ShouldPublishDeclnArrivedNotificationEventActivity.Name = "ShouldPublishDeclnArrivedNotificationEventActivity";
            activitybind166.Name = "GetReportTypeFromMessage";
            activitybind166.Path = "ReportTypeEnum";
            this.ShouldPublishDeclnArrivedNotificationEventActivity.ShouldPublish = false;
            this.ShouldPublishDeclnArrivedNotificationEventActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.ShouldPublishDeclarationArrivedNotificationEventActivity.ReportTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind166)));
            // 
            // PublishNotificationActivity
            // 
            activitybind167.Name = "FindDeclaration";
            activitybind167.Path = "DeclarationSummary";
            this.PublishNotificationActivity.EventName = "declarationReportResponse";
            this.PublishNotificationActivity.Name = "PublishNotificationActivity";
            this.PublishNotificationActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind167)));
            // 
            // CheckReportIsE2XH
            // 
            this.CheckReportIsE2XH.Activities.Add(this.ReportTypeIsE2XH);
            this.CheckReportIsE2XH.Name = "CheckReportIsE2XH";
            // 
            // UpdateDataWarehouseAfterResMessageReceived
            // 
            activitybind168.Name = "FindDeclaration";
            activitybind168.Path = "DeclarationSummary";
            this.UpdateDataWarehouseAfterResMessageReceived.Name = "UpdateDataWarehouseAfterResMessageReceived";
            this.UpdateDataWarehouseAfterResMessageReceived.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.NotifyDataWarehouseOfUpdatedDeclarationActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind168)));
            // 
            // IsMessageFunction6
            // 
            this.IsMessageFunction6.Activities.Add(this.MessageFunctionIs6);
            this.IsMessageFunction6.Activities.Add(this.MessageFunctionIsNot6);
            this.IsMessageFunction6.Name = "IsMessageFunction6";
            // 
            // GetMessageFunctionFromCusres
            // 
            this.GetMessageFunctionFromCusres.Name = "GetMessageFunctionFromCusres";
            activitybind169.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind169.Path = "MessageToProcess";
            this.GetMessageFunctionFromCusres.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.GetMessageFunctionFromCusresActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind169)));
            // 
            // ShouldPrintC88Report
            // 
            this.ShouldPrintC88Report.Activities.Add(this.C88ReportRequired);
            this.ShouldPrintC88Report.Name = "ShouldPrintC88Report";
            // 
            // CanStatusBeUpdated
            // 
            this.CanStatusBeUpdated.Activities.Add(this.StatusCanBeUpdated);
            this.CanStatusBeUpdated.Name = "CanStatusBeUpdated";
            // 
            // CheckIfDeclarationStatusCanBeUpdated
            // 
            activitybind170.Name = "FindDeclaration";
            activitybind170.Path = "DeclarationSummary";
            this.CheckIfDeclarationStatusCanBeUpdated.Name = "CheckIfDeclarationStatusCanBeUpdated";
            this.CheckIfDeclarationStatusCanBeUpdated.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.DetermineDeclarationStatusCanBeUpdatedActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind170)));
            // 
            // GetReportTypeFromMessage
            // 
            this.GetReportTypeFromMessage.Name = "GetReportTypeFromMessage";
            activitybind171.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind171.Path = "MessageToProcess";
            this.GetReportTypeFromMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.GetCusresReportTypeActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind171)));
            // 
            // GetOriginalIcsCode
            // 
            activitybind172.Name = "FindDeclaration";
            activitybind172.Path = "DeclarationSummary";
            this.GetOriginalIcsCode.Name = "GetOriginalIcsCode";
            this.GetOriginalIcsCode.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.GetIcsCodeFromLatestDeclarationAcceptanceResponseActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind172)));
            // 
            // CreateResponse
            // 
            activitybind173.Name = "FindDeclaration";
            activitybind173.Path = "DeclarationSummary";
            activitybind174.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind174.Path = "SourceGateway";
            this.CreateResponse.Name = "CreateResponse";
            activitybind175.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind175.Path = "MessageToProcess";
            this.CreateResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationFromResponseActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind174)));
            this.CreateResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationFromResponseActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind173)));
            this.CreateResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationFromResponseActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind175)));
            // 
            // YesTheTrainingDeclarationDoesExist
            // 
            this.YesTheTrainingDeclarationDoesExist.Activities.Add(this.UpdateOriginalDeclarationReportsFromTrainingModeEntry);
            this.YesTheTrainingDeclarationDoesExist.Activities.Add(this.GetPrintConfigurationFromTrainingDeclaration);
            this.YesTheTrainingDeclarationDoesExist.Activities.Add(this.IsResponseErrorResponse);
            ruleconditionreference25.ConditionName = "TrainingDeclarationFound";
            this.YesTheTrainingDeclarationDoesExist.Condition = ruleconditionreference25;
            this.YesTheTrainingDeclarationDoesExist.Name = "YesTheTrainingDeclarationDoesExist";
            // 
            // OriginatingObjectNotFound
            // 
            this.OriginatingObjectNotFound.Activities.Add(this.LookupBadgeFromPima);
            this.OriginatingObjectNotFound.Activities.Add(this.ProcessOrphanedCusresReport);
            this.OriginatingObjectNotFound.Name = "OriginatingObjectNotFound";
            // 
            // OriginatingObjectFound
            // 
            this.OriginatingObjectFound.Activities.Add(this.CheckOriginatingObjectType);
            ruleconditionreference26.ConditionName = "WasOriginatingObjectFound";
            this.OriginatingObjectFound.Condition = ruleconditionreference26;
            this.OriginatingObjectFound.Name = "OriginatingObjectFound";
            // 
            // DeclarationIsAssociatedToJob
            // 
            this.DeclarationIsAssociatedToJob.Activities.Add(this.UpdateJobLinkedEntitiesModifiedOnDateTime);
            this.DeclarationIsAssociatedToJob.Activities.Add(this.UnlinkDeletedDeclarationFromJob);
            this.DeclarationIsAssociatedToJob.Activities.Add(this.UpdateJobHeaderFinalisedStatus);
            this.DeclarationIsAssociatedToJob.Activities.Add(this.PublishJobLinksUpdate);
            codecondition6.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.CheckIsDeclarationAssociatedToJob);
            this.DeclarationIsAssociatedToJob.Condition = codecondition6;
            this.DeclarationIsAssociatedToJob.Name = "DeclarationIsAssociatedToJob";
            // 
            // CusresIsResponse
            // 
            this.CusresIsResponse.Activities.Add(this.UpdateDeclarationFromResponse);
            this.CusresIsResponse.Activities.Add(this.CheckResponseType);
            this.CusresIsResponse.Name = "CusresIsResponse";
            // 
            // CusresIsReport
            // 
            this.CusresIsReport.Activities.Add(this.CreateResponse);
            this.CusresIsReport.Activities.Add(this.GetOriginalIcsCode);
            this.CusresIsReport.Activities.Add(this.GetReportTypeFromMessage);
            this.CusresIsReport.Activities.Add(this.CheckIfDeclarationStatusCanBeUpdated);
            this.CusresIsReport.Activities.Add(this.CanStatusBeUpdated);
            this.CusresIsReport.Activities.Add(this.ShouldPrintC88Report);
            this.CusresIsReport.Activities.Add(this.GetMessageFunctionFromCusres);
            this.CusresIsReport.Activities.Add(this.IsMessageFunction6);
            this.CusresIsReport.Activities.Add(this.UpdateDataWarehouseAfterResMessageReceived);
            this.CusresIsReport.Activities.Add(this.CheckReportIsE2XH);
            this.CusresIsReport.Activities.Add(this.PublishNotificationActivity);
            this.CusresIsReport.Activities.Add(this.ShouldPublishDeclnArrivedNotificationEventActivity);
            this.CusresIsReport.Activities.Add(this.ShouldPublishArrivalEvent);
            ruleconditionreference27.ConditionName = "CusresSubTypeIsRpaOrRpb";
            this.CusresIsReport.Condition = ruleconditionreference27;
            this.CusresIsReport.Name = "CusresIsReport";
            // 
            // UpdateMessageLogWithWorkflowFailure
            // 
            activitybind176.Name = "ConvertMessageLogToSummary";
            activitybind176.Path = "MessageLogSummary";
            this.UpdateMessageLogWithWorkflowFailure.Name = "UpdateMessageLogWithWorkflowFailure";
            this.UpdateMessageLogWithWorkflowFailure.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity.MessageLogSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind176)));
            // 
            // DoesTrainingDeclarationExist
            // 
            this.DoesTrainingDeclarationExist.Activities.Add(this.YesTheTrainingDeclarationDoesExist);
            this.DoesTrainingDeclarationExist.Name = "DoesTrainingDeclarationExist";
            // 
            // FindTrainingDeclaration
            // 
            this.FindTrainingDeclaration.Name = "FindTrainingDeclaration";
            activitybind177.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind177.Path = "MessageToProcess";
            this.FindTrainingDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.FindDeclarationFromCusresActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind177)));
            // 
            // CheckOriginatingObjectFound
            // 
            this.CheckOriginatingObjectFound.Activities.Add(this.OriginatingObjectFound);
            this.CheckOriginatingObjectFound.Activities.Add(this.OriginatingObjectNotFound);
            this.CheckOriginatingObjectFound.Name = "CheckOriginatingObjectFound";
            // 
            // LookupOriginatingObject
            // 
            activitybind178.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind178.Path = "MessageToProcess";
            this.LookupOriginatingObject.Name = "LookupOriginatingObject";
            this.LookupOriginatingObject.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.GetOriginatingBusinessObjectFromMessageActivity.MessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind178)));
            // 
            // IsDeclarationAssociatedToJob
            // 
            this.IsDeclarationAssociatedToJob.Activities.Add(this.DeclarationIsAssociatedToJob);
            this.IsDeclarationAssociatedToJob.Name = "IsDeclarationAssociatedToJob";
            // 
            // GetAgentSummaryFromDeclaration
            // 
            this.GetAgentSummaryFromDeclaration.Name = "GetAgentSummaryFromDeclaration";
            this.GetAgentSummaryFromDeclaration.ExecuteCode += new System.EventHandler(this.GetAgentInventoryFromDeclaration);
            // 
            // NotifyDataWarehouseOfUpdatedDeclaration
            // 
            activitybind179.Name = "FindDeclaration";
            activitybind179.Path = "DeclarationSummary";
            this.NotifyDataWarehouseOfUpdatedDeclaration.Name = "NotifyDataWarehouseOfUpdatedDeclaration";
            this.NotifyDataWarehouseOfUpdatedDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.NotifyDataWarehouseOfUpdatedDeclarationActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind179)));
            // 
            // PublishDeclarationResponseEvent
            // 
            activitybind180.Name = "FindDeclaration";
            activitybind180.Path = "DeclarationSummary";
            this.PublishDeclarationResponseEvent.Name = "PublishDeclarationResponseEvent";
            activitybind181.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind181.Path = "MessageToProcess";
            this.PublishDeclarationResponseEvent.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.PublishDeclarationResponseEventActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind181)));
            this.PublishDeclarationResponseEvent.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.PublishDeclarationResponseEventActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind180)));
            // 
            // CheckCusresType
            // 
            this.CheckCusresType.Activities.Add(this.CusresIsReport);
            this.CheckCusresType.Activities.Add(this.CusresIsResponse);
            this.CheckCusresType.Name = "CheckCusresType";
            // 
            // MessageLogExists
            // 
            this.MessageLogExists.Activities.Add(this.UpdateMessageLogWithWorkflowFailure);
            ruleconditionreference28.ConditionName = "CheckIfMessageLogExists";
            this.MessageLogExists.Condition = ruleconditionreference28;
            this.MessageLogExists.Name = "MessageLogExists";
            // 
            // YesItDoes
            // 
            this.YesItDoes.Activities.Add(this.FindTrainingDeclaration);
            this.YesItDoes.Activities.Add(this.DoesTrainingDeclarationExist);
            ruleconditionreference29.ConditionName = "ResponseIsAReportMessageSoIgnoreIt";
            this.YesItDoes.Condition = ruleconditionreference29;
            this.YesItDoes.Name = "YesItDoes";
            // 
            // DeclarationNotFound
            // 
            this.DeclarationNotFound.Activities.Add(this.LookupOriginatingObject);
            this.DeclarationNotFound.Activities.Add(this.CheckOriginatingObjectFound);
            this.DeclarationNotFound.Name = "DeclarationNotFound";
            // 
            // DeclarationFound
            // 
            this.DeclarationFound.Activities.Add(this.CheckCusresType);
            this.DeclarationFound.Activities.Add(this.PublishDeclarationResponseEvent);
            this.DeclarationFound.Activities.Add(this.NotifyDataWarehouseOfUpdatedDeclaration);
            this.DeclarationFound.Activities.Add(this.GetAgentSummaryFromDeclaration);
            this.DeclarationFound.Activities.Add(this.IsDeclarationAssociatedToJob);
            ruleconditionreference30.ConditionName = "WasDeclarationFound";
            this.DeclarationFound.Condition = ruleconditionreference30;
            this.DeclarationFound.Name = "DeclarationFound";
            // 
            // ThrowAfterLogging
            // 
            activitybind182.Name = "FaultHandler";
            activitybind182.Path = "Fault";
            activitybind183.Name = "FaultHandler";
            activitybind183.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind182)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind183)));
            // 
            // NotifyWorkflowFailure
            // 
            this.NotifyWorkflowFailure.ContentToSend = null;
            this.NotifyWorkflowFailure.EventName = "cusResMessageRaisedException";
            this.NotifyWorkflowFailure.Name = "NotifyWorkflowFailure";
            // 
            // DoesMessageLogExist
            // 
            this.DoesMessageLogExist.Activities.Add(this.MessageLogExists);
            this.DoesMessageLogExist.Name = "DoesMessageLogExist";
            // 
            // LogException
            // 
            activitybind184.Name = "FaultHandler";
            activitybind184.Path = "Fault";
            this.LogException.Name = "LogException";
            this.LogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind184)));
            // 
            // DoesResponseWarrantAReport
            // 
            this.DoesResponseWarrantAReport.Activities.Add(this.YesItDoes);
            this.DoesResponseWarrantAReport.Name = "DoesResponseWarrantAReport";
            // 
            // CheckDeclarationWasFound
            // 
            this.CheckDeclarationWasFound.Activities.Add(this.DeclarationFound);
            this.CheckDeclarationWasFound.Activities.Add(this.DeclarationNotFound);
            this.CheckDeclarationWasFound.Name = "CheckDeclarationWasFound";
            // 
            // FindDeclaration
            // 
            this.FindDeclaration.Name = "FindDeclaration";
            activitybind185.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind185.Path = "MessageToProcess";
            this.FindDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.FindDeclarationFromCusresActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind185)));
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.LogException);
            this.FaultHandler.Activities.Add(this.DoesMessageLogExist);
            this.FaultHandler.Activities.Add(this.NotifyWorkflowFailure);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // UpdateMessageLogWithWorkflowCancellation
            // 
            activitybind186.Name = "ConvertMessageLogToSummary";
            activitybind186.Path = "MessageLogSummary";
            this.UpdateMessageLogWithWorkflowCancellation.Name = "UpdateMessageLogWithWorkflowCancellation";
            this.UpdateMessageLogWithWorkflowCancellation.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowCancellationActivity.MessageLogSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind186)));
            // 
            // Yep
            // 
            this.Yep.Activities.Add(this.DoesResponseWarrantAReport);
            this.Yep.Name = "Yep";
            // 
            // Nope
            // 
            this.Nope.Activities.Add(this.FindDeclaration);
            this.Nope.Activities.Add(this.CheckDeclarationWasFound);
            ruleconditionreference31.ConditionName = "IsThisATrainingModeEntry";
            this.Nope.Condition = ruleconditionreference31;
            this.Nope.Name = "Nope";
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // CancellationHandler
            // 
            this.CancellationHandler.Activities.Add(this.UpdateMessageLogWithWorkflowCancellation);
            this.CancellationHandler.Name = "CancellationHandler";
            // 
            // IsTrainingModeEntry
            // 
            this.IsTrainingModeEntry.Activities.Add(this.Nope);
            this.IsTrainingModeEntry.Activities.Add(this.Yep);
            this.IsTrainingModeEntry.Name = "IsTrainingModeEntry";
            // 
            // CheckForTrainingModeEntry
            // 
            this.CheckForTrainingModeEntry.Name = "CheckForTrainingModeEntry";
            activitybind187.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind187.Path = "MessageToProcess";
            this.CheckForTrainingModeEntry.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.CheckForTrainingModeEntryActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind187)));
            // 
            // ConvertMessageLogToSummary
            // 
            activitybind188.Name = "ReceiveCusres04AMessageHostedWorkflow";
            activitybind188.Path = "MessageLogId";
            this.ConvertMessageLogToSummary.Name = "ConvertMessageLogToSummary";
            this.ConvertMessageLogToSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind188)));
            // 
            // ReceiveCusres04AMessageHostedWorkflow
            // 
            this.Activities.Add(this.ConvertMessageLogToSummary);
            this.Activities.Add(this.CheckForTrainingModeEntry);
            this.Activities.Add(this.IsTrainingModeEntry);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.MessageGroupIdentifier = null;
            this.MessageLogId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.MessageToProcess = null;
            this.Name = "ReceiveCusres04AMessageHostedWorkflow";
            this.SourceGateway = null;
            this.CanModifyActivities = false;

        }

        #endregion

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity PrintE2SpoofReport;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn.UpdateStatusOnAgentInventoryActivity UpdateStatusOnLinkedAgentInventory;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity PrintC88Report;

        private System.Workflow.Activities.IfElseBranchActivity LinkedInventoryWasFound;

        private System.Workflow.Activities.IfElseBranchActivity IsReportNameSet;

        private System.Workflow.Activities.IfElseBranchActivity C88Required;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity UpdateTheJob;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobHeaderFinalisedStatusActivity SetFinalisationStatusOnJob;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.UnlinkDeletedDeclarationFromJobActivity UnlinkDeclarationFromJobIfDeleted;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobLinkedEntitiesModifiedOnActivity LetTheJobKnowSomethingHasChanged;

        private System.Workflow.Activities.IfElseActivity IsLinkedInventoryFound;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.FindAgentInventoryFromCusresActivity FindAgentInventoryRecord;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity PrintC130Report;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.DetermineUserFromDeclarationActivity GetUserFromDeclaration;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromDeclarationActivity GetC130ReportConfiguration;

        private System.Workflow.Activities.IfElseActivity CheckReportNameSet;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromDeclarationActivity GetPrintConfigurationFromSupplementaryDeclaration;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdatePrintObjectWithDeclarationDataActivity UpdateSupplementaryDeclarationPrintObjectWithDeclarationData;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity CreateSupplementaryDeclarationPrintObject;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.DetermineUserFromDeclarationActivity DetermineUserFromDeclaration;

        private System.Workflow.Activities.IfElseActivity CheckC88Required;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.DetermineC88PrintRequiredActivity DetermineC88PrintRequiredForCusres;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity PrintC21Report;

        private System.Workflow.Activities.IfElseBranchActivity YesItCertainlyIs;

        private System.Workflow.Activities.IfElseBranchActivity ObjectLinked;

        private System.Workflow.Activities.IfElseBranchActivity C130ReportIsNeeded;

        private System.Workflow.Activities.IfElseBranchActivity DeclarationIsIsdOrIsw;

        private System.Workflow.Activities.IfElseBranchActivity PrintC88;

        private System.Workflow.Activities.IfElseBranchActivity PrintC21;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishErrorResponseGlobalNotification;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.LockOrUnlockDeclarationActivity UnlockDeclarationObject;

        private System.Workflow.Activities.IfElseActivity IsThisDeclarationLinkedToAJob;

        private System.Workflow.Activities.CodeActivity LookforAJob;

        private System.Workflow.Activities.IfElseActivity IsObjectLinkedToInventory;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.ProcessErrorCusresResponseActivity ProcessUnknownErrorCusresResponse;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationFromResponseActivity UpdateDeclarationFromAnErrorResponse;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity NotifyJobLinksUpdate;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobHeaderFinalisedStatusActivity UpdateJobHeaderAssociatedWithOleDeclaration;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.UnlinkDeletedDeclarationFromJobActivity RemoveDeletedDeclarationLink;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobLinkedEntitiesModifiedOnActivity UpdatedJobHeaderModifiedOn;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn.UpdateStatusOnAgentInventoryActivity UpdateErrorStatusOnAgentInventory;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishDeclarationAcceptanceNotificationEvent;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PrintExportReportAndLoiActivity PrintEssReportAndLoi;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.ProduceEadAndLoiReportActivity ProduceEadAndLoiReport;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.FinaliseNonInventoryLinkedDeclarationActivity FinaliseNonInventoryLinkedDeclaration;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.CustomsWarehousing.MaintainCustomsWarehouseStockActivity MaintainCustomsWarehouseStockOnAcceptance;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateCfspDeclarationActivity UpdateCfspDeclaration;

        private System.Workflow.Activities.IfElseActivity CheckC130ReportRequirement;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.DetermineC130ReportRequiredActivity DetermineC130ReportRequired;

        private System.Workflow.Activities.IfElseActivity IsDeclarationIsdOrIsw;

        private System.Workflow.Activities.IfElseActivity ShouldPrintC21;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity DoPrintDtiE2Report;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.PrintDtiReportActivity PrintDtiE2Report;

        private System.Workflow.Activities.IfElseBranchActivity ResponseIsAnError;

        private System.Workflow.Activities.IfElseBranchActivity IsJobHeaderAssociatedToDeclaration;

        private System.Workflow.Activities.IfElseBranchActivity AgentInventoryIsFound;

        private System.Workflow.Activities.IfElseBranchActivity PayloadIsAvailable;

        private System.Workflow.Activities.IfElseBranchActivity DeclarationIsExport;

        private System.Workflow.Activities.IfElseBranchActivity DeclarationIsImport;

        private System.Workflow.Activities.IfElseBranchActivity ThisIsASdiOrSdwDeclaration;

        private System.Workflow.Activities.IfElseActivity IsResponseAnError;

        private System.Workflow.Activities.IfElseActivity UpdateAssociatedJobHeader;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusActivity SetDeclarationStatusErrorsReportedOnOle;

        private System.Workflow.Activities.IfElseActivity IsAgentInventoryFound;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.FindAgentInventoryFromCusresActivity FindAgentInventoryFromErrorCusres;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PostProcessDeletedDeclarationActivity PostProcessDeletedDeclaration;

        private System.Workflow.Activities.IfElseActivity CheckPayloadAvailable;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GenerateDeclarationAcceptanceNotificationInternalPayloadActivity GenerateDeclarationAcceptanceNotificationInternalPayload;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishDeclarationResponseReceived;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.UpdateCustomsActionJobTaskStatusActivity UpdateCustomsActionJobTaskStatus;

        private System.Workflow.Activities.IfElseActivity IsDeclarationImport;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.PrintDtiReportActivity PrintAcceptanceResponseReport;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GetDeclarationTypeFromDeclarationActivity GetDeclarationType;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.AutoGenerateItemFavouriteActivity AutoGenerateItemFavourite;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateCfspFrontierFromReportActivity UpdateCfspFrontierFromReport;

        private System.Workflow.Activities.IfElseActivity IsThisASdiOrSdwDeclaration;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GetDeclarationTypeFromDeclarationActivity GetDeclarationTypeFromDeclaration;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity PrintReport;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromDeclarationActivity GetPrintConfigurationFromDeclaration;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity PopulatePrintableObject;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity DoPrintDtiReport;

        private System.Workflow.Activities.IfElseBranchActivity DeclarationIsNotOle;

        private System.Workflow.Activities.IfElseBranchActivity OriginatingDeclarationWasOle;

        private System.Workflow.Activities.IfElseBranchActivity GatewayIsCcsuk;

        private System.Workflow.Activities.IfElseBranchActivity DeclarationHasBeenDeleted;

        private System.Workflow.Activities.IfElseBranchActivity DeclarationIsNoDeleted;

        private System.Workflow.Activities.IfElseBranchActivity DeclarationTypeIsFrontier;

        private System.Workflow.Activities.IfElseBranchActivity MessageFunctionIs29;

        private System.Workflow.Activities.IfElseBranchActivity ReportTypeIsH5N1P5P9S1;

        private System.Workflow.Activities.IfElseBranchActivity ReportTypeNotH5N1P5P9S1;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity PrintDutyErrorResponse;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity PrintDutyCalculation;

        private System.Workflow.Activities.IfElseActivity CheckOriginatingDeclarationWasOle;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GetDeclarationTypeFromDeclarationActivity GetOriginatingDeclarationType;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishErrorResponse;

        private System.Workflow.Activities.IfElseActivity IsGatewayCcsuk;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.ProcessErrorCusresResponseActivity ProcessErrorCusresResponse;

        private System.Workflow.Activities.IfElseActivity IsDeclarationDeleted;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusFromSadAcceptanceResponseActivity UpdateDeclarationStatusFromIcsCode;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.GetIcsCodeFromLatestDeclarationAcceptanceResponseActivity GetOriginalIcsCodeForDeclarationResponse;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity publishGlobalNotificationActivity1;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GenerateDeclarationArrivedNotificationInternalPayloadActivity generateDeclarationArrivedNotificationInternalPayloadActivity1;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.CustomsWarehousing.MaintainCustomsWarehouseStockActivity MaintainCustomsWarehouseStockOnArrivalAcceptance;

        private System.Workflow.Activities.IfElseActivity CheckDeclarationIsFrontier;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.DetermineCfspDeclarationTypeActivity DetermineCfspDeclarationTypeForReportResponse;

        private System.Workflow.Activities.IfElseActivity IsMessageFunction29;

        private System.Workflow.Activities.IfElseActivity CheckReportType;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.PrintDtiReportActivity PrintDtiReport;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.PrintNewC88ReportActivity PrintNewC88Report;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusFromSadAcceptanceResponseActivity UpdateDeclarationStatusFromMessage;

        private System.Workflow.Activities.IfElseBranchActivity AnErrorResponse;

        private System.Workflow.Activities.IfElseBranchActivity AnAcceptanceResponse;

        private System.Workflow.Activities.IfElseBranchActivity DeclarationType;

        private System.Workflow.Activities.IfElseBranchActivity ErrorResponse;

        private System.Workflow.Activities.IfElseBranchActivity MessageIsValidResponse;

        private System.Workflow.Activities.IfElseBranchActivity publishEvent;

        private System.Workflow.Activities.IfElseBranchActivity ReportTypeIsE2XH;

        private System.Workflow.Activities.IfElseBranchActivity MessageFunctionIsNot6;

        private System.Workflow.Activities.IfElseBranchActivity MessageFunctionIs6;

        private System.Workflow.Activities.IfElseBranchActivity C88ReportRequired;

        private System.Workflow.Activities.IfElseBranchActivity StatusCanBeUpdated;

        private System.Workflow.Activities.IfElseActivity IsResponseErrorResponse;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromDeclarationActivity GetPrintConfigurationFromTrainingDeclaration;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateOriginalDeclarationReportsFromTrainingModeEntryActivity UpdateOriginalDeclarationReportsFromTrainingModeEntry;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.ProcessOrphanedCusresReportActivity ProcessOrphanedCusresReport;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity LookupBadgeFromPima;

        private System.Workflow.Activities.IfElseActivity CheckOriginatingObjectType;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity PublishJobLinksUpdate;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobHeaderFinalisedStatusActivity UpdateJobHeaderFinalisedStatus;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.UnlinkDeletedDeclarationFromJobActivity UnlinkDeletedDeclarationFromJob;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobLinkedEntitiesModifiedOnActivity UpdateJobLinkedEntitiesModifiedOnDateTime;

        private System.Workflow.Activities.IfElseActivity CheckResponseType;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationFromResponseActivity UpdateDeclarationFromResponse;

        private System.Workflow.Activities.IfElseActivity ShouldPublishArrivalEvent;
		
		private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.ShouldPublishDeclarationArrivedNotificationEventActivity ShouldPublishDeclnArrivedNotificationEventActivity;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishNotificationActivity;

        private System.Workflow.Activities.IfElseActivity CheckReportIsE2XH;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.NotifyDataWarehouseOfUpdatedDeclarationActivity UpdateDataWarehouseAfterResMessageReceived;

        private System.Workflow.Activities.IfElseActivity IsMessageFunction6;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.GetMessageFunctionFromCusresActivity GetMessageFunctionFromCusres;

        private System.Workflow.Activities.IfElseActivity ShouldPrintC88Report;

        private System.Workflow.Activities.IfElseActivity CanStatusBeUpdated;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.DetermineDeclarationStatusCanBeUpdatedActivity CheckIfDeclarationStatusCanBeUpdated;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.GetCusresReportTypeActivity GetReportTypeFromMessage;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.GetIcsCodeFromLatestDeclarationAcceptanceResponseActivity GetOriginalIcsCode;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationFromResponseActivity CreateResponse;

        private System.Workflow.Activities.IfElseBranchActivity YesTheTrainingDeclarationDoesExist;

        private System.Workflow.Activities.IfElseBranchActivity OriginatingObjectNotFound;

        private System.Workflow.Activities.IfElseBranchActivity OriginatingObjectFound;

        private System.Workflow.Activities.IfElseBranchActivity DeclarationIsAssociatedToJob;

        private System.Workflow.Activities.IfElseBranchActivity CusresIsResponse;

        private System.Workflow.Activities.IfElseBranchActivity CusresIsReport;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity UpdateMessageLogWithWorkflowFailure;

        private System.Workflow.Activities.IfElseActivity DoesTrainingDeclarationExist;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.FindDeclarationFromCusresActivity FindTrainingDeclaration;

        private System.Workflow.Activities.IfElseActivity CheckOriginatingObjectFound;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.GetOriginatingBusinessObjectFromMessageActivity LookupOriginatingObject;

        private System.Workflow.Activities.IfElseActivity IsDeclarationAssociatedToJob;

        private System.Workflow.Activities.CodeActivity GetAgentSummaryFromDeclaration;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.NotifyDataWarehouseOfUpdatedDeclarationActivity NotifyDataWarehouseOfUpdatedDeclaration;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.PublishDeclarationResponseEventActivity PublishDeclarationResponseEvent;

        private System.Workflow.Activities.IfElseActivity CheckCusresType;

        private System.Workflow.Activities.IfElseBranchActivity MessageLogExists;

        private System.Workflow.Activities.IfElseBranchActivity YesItDoes;

        private System.Workflow.Activities.IfElseBranchActivity DeclarationNotFound;

        private System.Workflow.Activities.IfElseBranchActivity DeclarationFound;

        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity NotifyWorkflowFailure;

        private System.Workflow.Activities.IfElseActivity DoesMessageLogExist;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity LogException;

        private System.Workflow.Activities.IfElseActivity DoesResponseWarrantAReport;

        private System.Workflow.Activities.IfElseActivity CheckDeclarationWasFound;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.FindDeclarationFromCusresActivity FindDeclaration;

        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowCancellationActivity UpdateMessageLogWithWorkflowCancellation;

        private System.Workflow.Activities.IfElseBranchActivity Yep;

        private System.Workflow.Activities.IfElseBranchActivity Nope;

        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;

        private System.Workflow.ComponentModel.CancellationHandlerActivity CancellationHandler;

        private System.Workflow.Activities.IfElseActivity IsTrainingModeEntry;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.CheckForTrainingModeEntryActivity CheckForTrainingModeEntry;
        
		private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToSummary;
	}
}
