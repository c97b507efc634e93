/*
 * Defines a memberless class; C# case sensitivity keeps it apart from
 * cdsDeclarationUpdatedNotification.
 */
namespace CYRETIX.Sequoia.Api.Common.Domain.Cds
{
    public class CdsDeclarationUpdatedNotification
    {
        public CdsDeclarationUpdatedNotification()
        { }
    }
}
