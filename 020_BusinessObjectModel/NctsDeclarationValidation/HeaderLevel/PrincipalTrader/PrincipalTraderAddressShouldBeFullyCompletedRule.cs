/*
 * Requires the principal trader's address to be all-or-nothing: name, street, city, post code and
 * country must either all be blank or all be filled in.
 */
using System;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.PrincipalTrader
{
  public class PrincipalTraderAddressShouldBeFullyCompletedRule : NctsDeclarationHeaderValidationRuleBase
  {
    public override FailedValidationType FailedValidationType { get { return FailedValidationType.Error; } }

    public override string InvalidMessage { get; set; }

    public override string RuleName { get { return "PrincipalTraderAddressShouldBeFullyCompletedRule"; } }

    public PrincipalTraderAddressShouldBeFullyCompletedRule(NctsValidationHelper nctsValidationHelper)
      : base(nctsValidationHelper)
    {
    }

    public override bool DoValidation(NctsDeclarationHeader recordToValidate)
    {
      // If all of the address fields are empty then ignore them, otherwise check that all of them have value
      bool allFieldsAreNull = String.IsNullOrEmpty(recordToValidate.PrincipalParty.Name);
      // Despite its name, allFieldsAreNull reflects only whether Name is blank, and each other
      // field's blankness must equal it. For example, Name "A" with an empty PostCode compares
      // false against true, so the rule fails. Country counts as blank when it is a null business
      // object.
      if (allFieldsAreNull == String.IsNullOrEmpty(recordToValidate.PrincipalParty.Street) &&
          allFieldsAreNull == String.IsNullOrEmpty(recordToValidate.PrincipalParty.City) &&
          allFieldsAreNull == String.IsNullOrEmpty(recordToValidate.PrincipalParty.PostCode) &&
          allFieldsAreNull == BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.PrincipalParty.Country))
      {
        return true;
      }

      InvalidMessage = Resources.PrincipalTraderAddressShouldBeFullyCompletedRuleMessage;
      return false;
    }
  }
}
