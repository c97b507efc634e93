// Stand-in for the MMC 3.0 host API (Microsoft.ManagementConsole): the items of the Actions pane.
using System.Collections.ObjectModel;

namespace Microsoft.ManagementConsole
{
    /// <summary>An item of the Actions pane; Tag tells the snap-in which item was clicked.</summary>
    public abstract class ActionsPaneItem
    {
        public object Tag { get; set; }
    }

    /// <summary>An Actions pane item with a name, description and image.</summary>
    public abstract class ActionsPaneExtendedItem : ActionsPaneItem
    {
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public int ImageIndex { get; set; }
        public string LanguageIndependentName { get; set; }
    }

    /// <summary>An action the user can click; the host hands it back to the node's or view's OnAction.</summary>
    public class Action : ActionsPaneExtendedItem
    {
        public Action() : this(null, null, -1, null) { }
        public Action(string displayName, string description) : this(displayName, description, -1, null) { }
        public Action(string displayName, string description, int imageIndex) : this(displayName, description, imageIndex, null) { }

        public Action(string displayName, string description, int imageIndex, object tag)
        {
            DisplayName = displayName;
            Description = description;
            ImageIndex = imageIndex;
            Tag = tag;
            Enabled = true;
        }

        public bool Enabled { get; set; }
        public bool Checked { get; set; }
        public bool Bulleted { get; set; }
    }

    /// <summary>A line between groups of actions.</summary>
    public sealed class ActionSeparator : ActionsPaneItem
    {
    }

    /// <summary>The items of the Actions pane, in display order.</summary>
    public sealed class ActionsPaneItemCollection : Collection<ActionsPaneItem>
    {
        public void AddRange(ActionsPaneItem[] items)
        {
            foreach (ActionsPaneItem item in items) Add(item);
        }
    }
}
