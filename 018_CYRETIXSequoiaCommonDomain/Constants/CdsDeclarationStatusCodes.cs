/*
 * Holds a single integer CDS declaration status code as a compile-time constant.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class CdsDeclarationStatusCodes
    {
        public const int PermittedToProgress = 28;
    }
}
