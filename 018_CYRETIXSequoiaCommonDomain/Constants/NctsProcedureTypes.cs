/*
 * Holds identifier strings for the two NCTS procedure types, normal and simplified.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class NctsProcedureTypes
    {
        public const string Normal = "7EE675E1-DDC2-40BD-97E8-9F8E00AA5FED";
        public const string Simplified = "8EFE9EAB-9A7E-42FB-90FE-9F8E00AA690F";

    }
}
