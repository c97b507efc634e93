/*
 * Base for rules that check a declaration's header itself. Execute casts the argument to
 * NctsDeclaration, reads its NctsDeclarationHeader and passes it to the subclass's DoValidation.
 * Unlike the child rule bases, it stores no record, so one instance can run against any
 * declaration. For the same reason TearDown has nothing to clear by default.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation
{
	public abstract class NctsDeclarationHeaderValidationRuleBase : INctsDeclarationValidationRule
	{
		#region Members/Properties
    public abstract FailedValidationType FailedValidationType { get; }
		public int RuleType { get { return (int)FailedValidationType; } }
		
		public abstract string InvalidMessage { get; set; }
		public abstract string RuleName { get; }
		public string RulePropertyPath { get { return String.Empty; } }

		public NctsValidationHelper NctsValidationHelper { get; set; }
		#endregion

		#region Constructor
		public NctsDeclarationHeaderValidationRuleBase(NctsValidationHelper nctsValidationHelper)
		{
			this.NctsValidationHelper = nctsValidationHelper;
		} 
		#endregion

		#region Methods
		public bool Execute(object objectToValidate)
		{
			NctsDeclaration declaration = objectToValidate as NctsDeclaration;

			// A non-declaration argument or a missing header makes Execute return true, and
			// DoValidation is never called.
			if (BusinessObjectFunctions.IsBusinessObjectNull(declaration))
			{
				return true;
			}

			NctsDeclarationHeader parentHeader = declaration.NctsDeclarationHeader;
			if (BusinessObjectFunctions.IsBusinessObjectNull(parentHeader))
			{
				return true;
			}

			return DoValidation(parentHeader);
		}
		
		public abstract bool DoValidation(NctsDeclarationHeader recordToValidate);

		public virtual void TearDown()
		{
		}
		#endregion
	}
}
