/*
 * Base for rules that check one guarantee reference against its parent guarantee and the
 * declaration header. The constructor stores the reference and the helper, but ParentGuarantee has
 * to be assigned separately before Execute; until then Execute returns true without validating.
 * Execute also needs the passed declaration and its header to be present. It then passes
 * reference, guarantee, header and helper to DoValidation.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation
{
	public abstract class NctsGuaranteeReferenceRuleBase : INctsDeclarationValidationRule
	{
		#region Members/Properties
		public GuaranteeReference BusinessObjectToValidate { get; set; }

		public abstract FailedValidationType FailedValidationType { get; }
		public int RuleType { get { return (int)FailedValidationType; } }

		public abstract string InvalidMessage { get; set; }
		public abstract string RuleName { get; }
		public string RulePropertyPath { get { return String.Empty; } }

		public NctsValidationHelper NctsValidationHelper { get; set; }

		public Guarantee ParentGuarantee { get; set; }
		#endregion

		#region Constructor
		public NctsGuaranteeReferenceRuleBase(GuaranteeReference recordToValidate, NctsValidationHelper nctsValidationHelper)
		{
			this.BusinessObjectToValidate = recordToValidate;
			this.NctsValidationHelper = nctsValidationHelper;
		}
		#endregion

		#region Methods
		public bool Execute(object objectToValidate)
		{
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

			// The stored-state checks come after the declaration checks, so an instance with no
			// ParentGuarantee returns true whatever it is given.
			if (BusinessObjectFunctions.IsBusinessObjectNull(this.BusinessObjectToValidate))
			{
				return true;
			}

			if (BusinessObjectFunctions.IsBusinessObjectNull(this.ParentGuarantee))
			{
				return true;
			}

			return DoValidation(this.BusinessObjectToValidate, this.ParentGuarantee, parentHeader, this.NctsValidationHelper);
		}
		
		public abstract bool DoValidation(GuaranteeReference recordToValidate, Guarantee parentGuarantee, NctsDeclarationHeader parentHeader, NctsValidationHelper helper);

		/// <summary>
		/// TearDown also clears NctsValidationHelper, which the other rule bases keep. To reuse the
		/// instance, the reference, the guarantee and the helper must all be reassigned.
		/// </summary>
		public virtual void TearDown()
		{
			this.BusinessObjectToValidate = null;
			this.ParentGuarantee = null;
			this.NctsValidationHelper = null;
		}
		#endregion
	}
}
