/*
 * Selects the validation pass; Post is zero and so is the default.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation
{
    public enum ValidationProcessType
    {
        Post = 0,
        Normal = 1
    }
}
