using System;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// A Declaration view object holds basic information about a customs declaration,
    /// such as the Declaration ID and UCR. This interface allows users to retireve the
    /// declaration from the object as it makes the UCR and ID easy to access for lists.
    /// </summary>
    public interface IDeclarationViewObject
    {
        /// <summary>
        /// Retrieve the full declaration from the view object.
        /// </summary>
        /// <returns>The declaration order</returns>
        Declaration GetDeclarationFromViewObject();

        /// <summary>
        /// Retrieve the Declaration ID from the view object.
        /// </summary>
        /// <returns>The Declaration ID</returns>
        [DBDataType(typeof(Guid))]
        Guid DeclarationID { get; } 
    }
}
