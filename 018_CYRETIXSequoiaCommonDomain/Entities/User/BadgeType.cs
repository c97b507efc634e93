/*
 * Lists seven badge kinds with no explicit values, so Agent is 0 and is the default.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.User
{
    public enum BadgeType
    {
        Agent,
        Erts,
        Dep,
        AirlineFallback,
        Warehouse,
        Cfsp,
        Ncts
    }
}
