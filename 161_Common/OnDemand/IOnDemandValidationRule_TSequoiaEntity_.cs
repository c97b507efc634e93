/*
 * Generic form of an on-demand rule that adds a strongly typed check on an entity.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand
{
    public interface IOnDemandValidationRule<TSequoiaEntity> : IOnDemandValidationRule where TSequoiaEntity : ISequoiaEntity
    {
        bool DoValidation(TSequoiaEntity objectToValidate, IValidationContext context);
    }
}
