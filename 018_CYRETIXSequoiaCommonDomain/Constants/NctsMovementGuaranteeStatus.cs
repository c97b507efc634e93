/*
 * Holds identifier strings for an NCTS movement guarantee that is created or calculated.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class NctsMovementGuaranteeStatus
    {
        public const string Created = "F3805DBC-A547-4829-A9EE-D57B25C22871";
        public const string Calculated = "3EC76A1B-D6CF-4582-9CE1-E50FD44ABC71";
    }
}
