namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    using FensaFen.Common.EntityModel;

    public class DeclarationObjectFunctions
    {
        #region Business logic helper methods

        public static bool IsBusinessObjectNull(ICommonEntity businessObject)
        {
            return (businessObject == null || businessObject.IsNullEntity);
        }

        #endregion
    }
}
