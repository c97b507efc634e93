/*
 * Gives the assembly's message strings as fixed English literals from static getters, so their
 * text is the same under every culture and nothing is looked up.
 */
namespace CYRETIX.Sequoia.Composite.WinForms.Properties
{
    /// <summary>
    /// The assembly's message strings.
    /// </summary>
    internal static class Resources
    {
        internal static string DelegateCommandDelegatesCannotBeNull
        {
            get { return "Neither the executeMethod nor the canExecuteMethod delegates can be null."; }
        }

        internal static string SplitGroupPanelHasContentException
        {
            get { return "SplitGroupPanel cannot be attached to a region when it already has content."; }
        }
    }
}
