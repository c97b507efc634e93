/*
 * Stops a job from holding two OLI declarations whose offline imports share one of the IFD, ICR or
 * SFD types. Execute takes job header then declaration. Only the new declaration's offline-import
 * type is compared, so OLI declarations that import other types never conflict.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.JobDeclarationAgentInventoryLinkValidation
{
    public class JobCannotBeAssociatedWithMultipleOliDeclarationsWithSameDeclarationTypeRule : IValidationRule
    {
        public string InvalidMessage
        {
            get
            {
                return Properties.Resources.JobCannotBeAssociatedWithMultipleOliDeclarationsWithSameDeclarationTypeRuleInvalidMessage;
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
            get
            {
                return "JobCannotBeAssociatedWithMultipleOliDeclarationsWithSameDeclarationTypeRule";
            }
        }

        public string RulePropertyPath { get; private set; }

        public bool Execute(object objectToValidate)
        {
            var args = objectToValidate as object[];
            if (args == null || args.Length != 2)
            {
                throw new ArgumentException("objectToValidate");
            }
            var jobHeader = args[0] as JobHeader;
            var declaration = args[1] as Declaration;
            if (BusinessObjectFunctions.IsBusinessObjectNull(jobHeader) || BusinessObjectFunctions.IsBusinessObjectNull(declaration))
            {
                throw new ArgumentException("objectToValidate");
            }

            // Non-OLI declarations fall outside this rule. The type objects are looked up through
            // the declaration's PersistenceManager each time they are needed.
            if (declaration.DeclarationType != DeclarationTypeDataRow.OLI(declaration.PersistenceManager))
            {
                return true;
            }

            var offlineImport = declaration.OfflineImport;

            var declarationTypes = new List<DeclarationType> { DeclarationTypeDataRow.IFD(declaration.PersistenceManager), DeclarationTypeDataRow.ICR(declaration.PersistenceManager), DeclarationTypeDataRow.SFD(declaration.PersistenceManager) };
            // An offline import of any other type passes without scanning the job.
            if (!declarationTypes.Contains(offlineImport.DeclarationType))
            {
                return true;
            }

            // Fails if any OLI already on the job imports the same type. If the job has an OLI
            // importing IFD, a new OLI importing IFD gives false and one importing ICR gives true.
            return !jobHeader.Declarations.Where(x => x.DeclarationType == DeclarationTypeDataRow.OLI(declaration.PersistenceManager)).Any(x => x.OfflineImport.DeclarationType == offlineImport.DeclarationType);
        }
    }
}
