/*
 * Base for rules that check a business object attached to a declaration item; the item, the object
 * and the helper all come in through the constructor. Execute only confirms that the passed
 * declaration, the stored item and the stored object are present, then gives them and the helper
 * to DoValidation. If any is absent, it returns true instead. The passed declaration is not
 * searched for the item, so the caller decides which item goes with which record.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation
{
	public abstract class NctsDeclarationItemChildValidationRuleBase<TEntity> : INctsDeclarationValidationRule
		where TEntity : CYRETIXBusinessObject
	{
		#region Members/Properties
		public TEntity BusinessObjectToValidate { get; set; } //could be whatever we want

    public abstract FailedValidationType FailedValidationType { get; }
		public int RuleType { get { return (int)FailedValidationType; } }
		
		public abstract string InvalidMessage { get; set; }
		public abstract string RuleName { get; }
		public string RulePropertyPath { get { return String.Empty; } }

		public NctsValidationHelper NctsValidationHelper { get; set; }
		public NctsDeclarationItem NctsDeclarationItem { get; set; }
		#endregion

		#region Constructor
		protected NctsDeclarationItemChildValidationRuleBase(NctsDeclarationItem declarationItem, TEntity recordToValidate, NctsValidationHelper nctsValidationHelper)
		{
			this.NctsDeclarationItem = declarationItem;

			this.BusinessObjectToValidate = recordToValidate;
			this.NctsValidationHelper = nctsValidationHelper;
		} 
		#endregion

		#region Methods
		public bool Execute(object objectToValidate)
		{
			if (BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate as NctsDeclaration))
			{
				return true;
			}

			// Here the declaration itself reaches DoValidation, and its header is not required,
			// unlike in the header-level rule bases.
			NctsDeclaration parentDeclaration = objectToValidate as NctsDeclaration;
			if (BusinessObjectFunctions.IsBusinessObjectNull(parentDeclaration))
			{
				return true;
			}

			if (BusinessObjectFunctions.IsBusinessObjectNull(this.NctsDeclarationItem))
			{
				return true;
			}

            if (BusinessObjectFunctions.IsBusinessObjectNull(BusinessObjectToValidate))
			{
				return true;
			}

			return DoValidation(this.BusinessObjectToValidate, this.NctsDeclarationItem, parentDeclaration, this.NctsValidationHelper);
		}

		public abstract bool DoValidation(TEntity recordToValidate, NctsDeclarationItem parentItem, NctsDeclaration parentDeclaration, NctsValidationHelper nctsValidationHelper);

		/// <summary>
		/// Clearing both references makes any later Execute on this instance return true without
		/// validating.
		/// </summary>
		public virtual void TearDown()
		{
			this.NctsDeclarationItem = null;
			this.BusinessObjectToValidate = null;
		}
		#endregion
	}
}
