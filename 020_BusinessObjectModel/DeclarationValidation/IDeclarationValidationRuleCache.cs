/*
 * Returns the declaration validation rules for a business-object type, chosen by the declaration,
 * the ValidationProcessType (Post or Normal) and the FailedValidationType.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation
{
    public interface IDeclarationValidationRuleCache
    {
        IEnumerable<IDeclarationValidationRule<TBusinessObjectType>>
            GetValidationRules<TBusinessObjectType>(Declaration declarationToValidate, ValidationProcessType processType, CYRETIX.Sequoia.Common.Validation.FailedValidationType validationType)
            where TBusinessObjectType:CYRETIXBusinessObject;
    }
}
