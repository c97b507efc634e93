/*
 * Lists service startup modes, numbered from zero in the order they are declared.
 */
namespace CYRETIX.Common.Winforms.WindowsServiceControl
{
    public enum ServiceStartupMode
    {
        Boot,
        System,
        Automatic,
        Manual,
        Disabled,
        Unknown
    }
}
