namespace CYRETIX.Sequoia.Composite.WinForms.Events
{
    /// <summary>
    /// Raised when the user moves to another tab page of a module's view.
    /// </summary>
    public class TabChangedEvent : CompositeEvent<TabChangedObject>
    {
    }

    /// <summary>
    /// The module and the title of the page that became selected.
    /// </summary>
    public class TabChangedObject
    {
        public TabChangedObject(string moduleName, string pageTitle)
        {
            ModuleName = moduleName;
            PageTitle = pageTitle;
        }

        public string ModuleName { get; private set; }

        public string PageTitle { get; private set; }
    }
}
