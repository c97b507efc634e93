#region

#endregion

namespace CYRETIX.Sequoia.Composite.WinForms.Regions
{
    /// <summary>
    /// Describes a view that can close views that it has created.
    /// </summary>
    public interface IClosable
    {
        bool ViewsClosing { get; set; }
    }
}
