/*
 * Limits which OLI declarations can sit on a job that has an agent inventory. Execute expects an
 * object array of exactly two items, the job header first and the declaration second, and throws
 * ArgumentException otherwise. A job without an inventory passes, and so does any declaration that
 * is not of type OLI. An OLI declaration passes only when its offline import is of type IFD, ICR
 * or SFD.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.JobDeclarationAgentInventoryLinkValidation
{
    /// <summary>
    /// Business rule that checks the declaration type of the offline import
    /// behind an OLI declaration linked to an inventory linked job.
    /// </summary>
    public class InventoryLinkedOliDeclarationDoesNotMatchValidDeclarationTypeRule : IValidationRule
    {
        public string InvalidMessage
        {
            get
            {
                return Resources.InventoryLinkedOliDeclarationDoesNotMatchValidDeclarationTypeRuleInvalidMessage;
            }
        }

        public int RuleType
        {
            get
            {
                return 0;
            }
        }

        public string RuleName
        {
            get { return "InventoryLinkedOliDeclarationDoesNotMatchValidDeclarationTypeRule"; }
        }

        public string RulePropertyPath { get; private set; }

        /// <summary>
        /// Indicates whether the rule is satisfied.
        /// </summary>
        public bool Execute(object objectToValidate)
        {
            var objectsNeededToPerformValidationChecks = objectToValidate as object[];
            if (objectsNeededToPerformValidationChecks == null || objectsNeededToPerformValidationChecks.Length != 2)
            {
                throw new ArgumentException("objectToValidate");
            }

            var jobHeader = objectsNeededToPerformValidationChecks[0] as JobHeader;
            var declaration = objectsNeededToPerformValidationChecks[1] as Declaration;
            if (jobHeader.IsBusinessObjectNull() || declaration.IsBusinessObjectNull())
            {
                throw new ArgumentException("objectToValidate");
            }

            // Jobs with no agent inventory are outside this rule, so they pass.
            if (jobHeader.AgentInventory.IsBusinessObjectNull()) return true;
            // Each declaration type row is looked up through the declaration's own persistence
            // manager, so the comparison uses rows from the same context.
            if (declaration.DeclarationType != DeclarationTypeDataRow.OLI(declaration.PersistenceManager)) return true;

            // Only OLI declarations get here, and their OfflineImport supplies the type that is
            // tested.
            var oliDeclaration = declaration.OfflineImport;
            // The expression is true when the type matches one of the three. For example, an
            // offline import of type SFD gives true, and one of any other type gives false.
            return !(oliDeclaration.DeclarationType != DeclarationTypeDataRow.IFD(declaration.PersistenceManager) && oliDeclaration.DeclarationType != DeclarationTypeDataRow.ICR(declaration.PersistenceManager)
                    && oliDeclaration.DeclarationType != DeclarationTypeDataRow.SFD(declaration.PersistenceManager));
        }
    }
}
