/*
 * Holds role name strings, each constant's value matching its own name.
 */
namespace CYRETIX.Common.Authentication;

public static class CyretixAuthRole
{
    public const string CyretixChild = "CyretixChild";
    public const string CyretixUserInterface = "CyretixUserInterface";
    public const string ObsafenApplication = "ObsafenApplication";
}
