/*
 * Stops an OLI declaration whose offline import is IFD, ICR or SFD from joining a job that already
 * holds a declaration of any of those three types. The match is across the whole group, not type
 * by type: a job with an SFD declaration rejects an OLI importing IFD. Execute takes job header
 * then declaration.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.JobDeclarationAgentInventoryLinkValidation
{
    public class JobWithFrontierDeclarationCannotAssociateOliWithTheSameDeclarationTypeRule : IValidationRule
    {
        public string InvalidMessage
        {
            get
            {
                return Properties.Resources.JobWithFrontierDeclarationCannotAssociateOliWithTheSameDeclarationTypeRuleInvalidMessage;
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
                return "JobWithFrontierDeclarationCannotAssociateOliWithTheSameDeclarationTypeRule";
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

            // Non-OLI declarations pass.
            if (declaration.DeclarationType != DeclarationTypeDataRow.OLI(declaration.PersistenceManager))
            {
                return true;
            }

            // The check is triggered only by a job declaration whose own type is IFD, ICR or SFD,
            // not by an OLI on the job that imports one of them.
            if (!jobHeader.Declarations.Any(x => x.DeclarationType == DeclarationTypeDataRow.IFD(declaration.PersistenceManager) || x.DeclarationType == DeclarationTypeDataRow.ICR(declaration.PersistenceManager) || x.DeclarationType == DeclarationTypeDataRow.SFD(declaration.PersistenceManager)))
            {
                return true;
            }

            var offlineImport = declaration.OfflineImport;

            // Gives false for an OLI importing any of the three types and true otherwise. For
            // example, an OLI importing some other type can still join a job that has an IFD
            // declaration.
            return !(offlineImport.DeclarationType == DeclarationTypeDataRow.IFD(declaration.PersistenceManager) || offlineImport.DeclarationType == DeclarationTypeDataRow.ICR(declaration.PersistenceManager) || offlineImport.DeclarationType == DeclarationTypeDataRow.SFD(declaration.PersistenceManager));
        }
    }
}
