/*
 * Adds an extension method that treats a null reference and a null-entity object as the same.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    using FensaFen.Common.EntityModel;

    public static class DeclarationObjectFunctions
    {
        #region Business logic helper methods

        public static bool IsBusinessObjectNull(this ICommonEntity businessObject)
        {
            // Short-circuits on null before IsNullEntity is read.
            return (businessObject == null || businessObject.IsNullEntity);
        }

        #endregion
    }
}
