using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Validation.ObjectIntegrity
{
    /// <summary>
    /// Defines a list validation rule.
    /// </summary>
    /// <remarks>
    /// <para>Implement this interface to define a list validation rule</para>.
    /// </remarks>
    public interface IObjectIntegrityListValidationRule<TContainingType, TListItemType> where TContainingType : ISequoiaEntity where TListItemType : ISequoiaEntity
    {
        bool DoValidate(TContainingType instance, object listItemToCheck, IList<TListItemType> listToValidate);
    }
}
