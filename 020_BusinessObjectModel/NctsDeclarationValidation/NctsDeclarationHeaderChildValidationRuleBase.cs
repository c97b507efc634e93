/*
 * Base for rules that check one business object that belongs to a declaration's header. The object
 * and the helper are fixed at construction. Execute takes the declaration, pulls out its header
 * and passes object, header and helper to the subclass's DoValidation. If any of these pieces is
 * missing, Execute returns true without calling DoValidation. After TearDown drops the held
 * object, Execute returns true the same way.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation
{
	public abstract class NctsDeclarationHeaderChildValidationRuleBase<TEntity> : INctsDeclarationValidationRule
		where TEntity : CYRETIXBusinessObject
	{
		#region Members/Properties
		public TEntity BusinessObjectToValidate { get; set; } //could be whatever we want

    public abstract FailedValidationType FailedValidationType { get; }
		/// <summary>
		/// RuleType is the numeric value of the FailedValidationType member that the subclass
		/// chooses.
		/// </summary>
		public int RuleType { get { return (int)FailedValidationType; } }
		
		public abstract string InvalidMessage { get; set; }
		public abstract string RuleName { get; }
		public string RulePropertyPath { get { return String.Empty; } }

		public NctsValidationHelper NctsValidationHelper { get; set; }
		#endregion

		#region Constructor
		protected NctsDeclarationHeaderChildValidationRuleBase(TEntity recordToValidate, NctsValidationHelper nctsValidationHelper)
		{
			this.BusinessObjectToValidate = recordToValidate;
			this.NctsValidationHelper = nctsValidationHelper;
		} 
		#endregion

		#region Methods
		public bool Execute(object objectToValidate)
		{
			// The as cast yields null for any argument that is not an NctsDeclaration, so a wrong
			// argument type takes the same early true exit as a missing declaration.
			NctsDeclaration declaration = objectToValidate as NctsDeclaration;

			if (BusinessObjectFunctions.IsBusinessObjectNull(declaration))
			{
				return true;
			}

			NctsDeclarationHeader parentHeader = declaration.NctsDeclarationHeader;
			if (BusinessObjectFunctions.IsBusinessObjectNull(parentHeader))
			{
				return true;
			}

			if (BusinessObjectFunctions.IsBusinessObjectNull(this.BusinessObjectToValidate))
			{
				return true;
			}

			return DoValidation(this.BusinessObjectToValidate, parentHeader, this.NctsValidationHelper);
		}
		
		public abstract bool DoValidation(TEntity recordToValidate, NctsDeclarationHeader parentHeader, NctsValidationHelper helper);

		public virtual void TearDown()
		{
			this.BusinessObjectToValidate = null;
		}
		#endregion
	}
}
