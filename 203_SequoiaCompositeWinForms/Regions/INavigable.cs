/*
 * Declares a settable parent module name that navigable views expose.
 */
#region

#endregion

namespace CYRETIX.Sequoia.Composite.WinForms.Regions
{
    public interface INavigable
    {
        string ParentModule { get; set; }
    }
}
