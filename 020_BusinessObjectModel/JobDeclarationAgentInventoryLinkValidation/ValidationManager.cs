/*
 * Runs the link rules for each pairing of job, declaration and agent inventory and collects the
 * failures. Each CanLink method builds fresh rule instances, passes its arguments through
 * ExecuteValidationRule, and yields one IFailedValidationResult for each rule that returns false,
 * so an empty sequence means the link is allowed. The methods that yield are lazy iterators: no
 * rule runs until the caller enumerates, and rules run one per step in the written order, so a
 * caller that stops after the first result skips the rest. Argument order must match the order in
 * which each rule reads its array.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.JobDeclarationAgentInventoryLinkValidation
{
    internal static class ValidationManager
    {
        /// <summary>
        /// Results come back in rule order. A rule that throws ArgumentException ends the
        /// enumeration at that point, after any results already yielded.
        /// </summary>
        internal static IEnumerable<IFailedValidationResult> CanLinkJobDeclaration(JobHeader jobHeader, Declaration declaration)
        {
            // This variable is reused for each rule; the assignment inside each condition both
            // stores the result and tests it.
            IFailedValidationResult invalidMessage;

            if ((invalidMessage = ExecuteValidationRule(new JobWithAgentInventoryCannotBeAssociatedToDeclarationWithAgentInventoryRule(), jobHeader, declaration)) != null)
                yield return invalidMessage;

            if ((invalidMessage = ExecuteValidationRule(new JobWithRemovalCannotBeAssociatedToAnotherDeclarationRule(), jobHeader, declaration)) != null)
                yield return invalidMessage;

            if ((invalidMessage = ExecuteValidationRule(new JobWithDeclarationCannotBeAssociatedToRemovalRule(), jobHeader, declaration)) != null)
                yield return invalidMessage;

            if ((invalidMessage = ExecuteValidationRule(new RemovalCannotBeAssociatedToJobWithAnotherDeclarationRule(), jobHeader, declaration)) != null)
                yield return invalidMessage;

            if ((invalidMessage = ExecuteValidationRule(new DeclarationWithMasterUcrCannotBeAssignedToJobWithExistingInventoryLinkedDeclarationRule(), jobHeader, declaration)) != null)
                yield return invalidMessage;

            if ((invalidMessage = ExecuteValidationRule(new InventoryLinkedDeclarationDoesNotMatchInventoryLinkedJobRule(), jobHeader, declaration)) != null)
                yield return invalidMessage;

            if ((invalidMessage = ExecuteValidationRule(new InventoryLinkedOliDeclarationDoesNotMatchValidDeclarationTypeRule(), jobHeader, declaration)) != null)
                yield return invalidMessage;

            if ((invalidMessage = ExecuteValidationRule(new JobWithFrontierDeclarationCannotAssociateOliWithTheSameDeclarationTypeRule(), jobHeader, declaration)) != null)
                yield return invalidMessage;

            if ((invalidMessage = ExecuteValidationRule(new JobCannotBeAssociatedWithMultipleOliDeclarationsWithSameDeclarationTypeRule(), jobHeader, declaration)) != null)
                yield return invalidMessage;

            // This rule reads a one-element array, so only the job header is passed; passing the
            // declaration too would make it throw.
            if ((invalidMessage = ExecuteValidationRule(new DeclarationCannotBeAssociatedWithUnarrivedManifestedAgentInventory(), jobHeader)) != null)
                yield return invalidMessage;
        }

        /// <summary>
        /// The agent inventory goes first here because
        /// DeclarationCannotBeAssociatedToMultipleAgentInventoryRule reads args[0] as
        /// AgentInventory.
        /// </summary>
        internal static IEnumerable<IFailedValidationResult> CanLinkAgentInventoryDeclaration(AgentInventory agentInventory, Declaration declaration)
        {
            IFailedValidationResult invalidMessage;

            if ((invalidMessage = ExecuteValidationRule(new DeclarationCannotBeAssociatedToMultipleAgentInventoryRule(), agentInventory, declaration)) != null)
                yield return invalidMessage;

            if ((invalidMessage = ExecuteValidationRule(new AgentInventoryCannotBeAssociatedToMultipleDeclarationRule(), agentInventory, declaration)) != null)
                yield return invalidMessage;
        }

        /// <summary>
        /// The job header goes first and the agent inventory second, the order
        /// JobCannotBeAssociatedToMultipleAgentInventoryRule reads them in.
        /// </summary>
        internal static IEnumerable<IFailedValidationResult> CanLinkJobAgentInventory(JobHeader jobHeader, AgentInventory agentInventory)
        {
            IFailedValidationResult invalidMessage;

            if ((invalidMessage = ExecuteValidationRule(new AgentInventoryCannotBeAssociatedToMultipleJobRule(), jobHeader, agentInventory)) != null)
                yield return invalidMessage;

            if ((invalidMessage = ExecuteValidationRule(new JobCannotBeAssociatedToMultipleAgentInventoryRule(), jobHeader, agentInventory)) != null)
                yield return invalidMessage;
        }

        /// <summary>
        /// Returns an empty list eagerly, so callers see every CDS link as allowed.
        /// </summary>
        internal static IEnumerable<IFailedValidationResult> CanLinkJobCdsDeclaration(JobHeader jobHeader, CdsDeclaration declaration)
        {
            // NB: currently no validation rules.
            return new List<IFailedValidationResult>();
        }

        /// <summary>
        /// As with CDS, the empty list means every safety and security link passes.
        /// </summary>
        internal static IEnumerable<IFailedValidationResult> CanLinkJobSafetyAndSecurityDeclaration(JobHeader jobHeader, SafetyAndSecurityDeclaration declaration)
        {
            // NB: currently no validation rules.
            return new List<IFailedValidationResult>();
        }

        /// <summary>
        /// The params array is passed to the rule as its objectToValidate unchanged, so the rule
        /// checks the count and order the caller gave. Returns null on a pass. On a failure it
        /// copies the rule's message and name and casts its RuleType int to FailedValidationType
        /// without checking the value.
        /// </summary>
        private static IFailedValidationResult ExecuteValidationRule(IValidationRule ruleToExecute, params object[] args)
        {
            IFailedValidationResult failedValidationResult = null;
            if (!ruleToExecute.Execute(args))
            {
                failedValidationResult = new FailedValidationResult { ErrorMessage = ruleToExecute.InvalidMessage, ErrorType = (FailedValidationType)ruleToExecute.RuleType, RuleName = ruleToExecute.RuleName };
            }

            return failedValidationResult;
        }
    }
}
