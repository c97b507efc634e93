// Stand-in for the MMC 3.0 host API (Microsoft.ManagementConsole): the result-pane views and their descriptions.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Microsoft.ManagementConsole
{
    /// <summary>Options of a list view.</summary>
    [Flags]
    public enum MmcListViewOptions
    {
        None = 0,
        SingleSelect = 1,
        HideSelection = 2,
        ExcludeScopeNodes = 4,
        AllowUserInitiatedModeChanges = 8,
        UseFontLinking = 16,
        ShowSortIcon = 32
    }

    /// <summary>How a list view shows its rows.</summary>
    public enum MmcListViewMode
    {
        Report = 0,
        LargeIcon = 1,
        SmallIcon = 2,
        List = 3,
        Filtered = 4
    }

    /// <summary>Describes a view the host creates in the result pane when a scope node is selected.</summary>
    public abstract class ViewDescription
    {
        public string DisplayName { get; set; }
        public string LanguageIndependentName { get; set; }
        /// <summary>The class the host instantiates for the view.</summary>
        public Type ViewType { get; set; }
        /// <summary>Handed on to the view as View.ViewDescriptionTag.</summary>
        public object Tag { get; set; }
    }

    public sealed class MmcListViewDescription : ViewDescription
    {
        public MmcListViewOptions Options { get; set; }
    }

    public sealed class FormViewDescription : ViewDescription
    {
        public FormViewDescription()
        {
            ViewType = typeof(FormView);
        }

        public FormViewDescription(Type controlType) : this()
        {
            ControlType = controlType;
        }

        /// <summary>The Windows Forms control the view hosts.</summary>
        public Type ControlType { get; set; }
    }

    /// <summary>The views of a scope node; DefaultIndex is the one shown first.</summary>
    public sealed class ViewDescriptionCollection : Collection<ViewDescription>
    {
        public int DefaultIndex { get; set; }
    }

    /// <summary>Base of the views shown in the result pane.</summary>
    public abstract class View
    {
        protected View()
        {
            ActionsPaneItems = new ActionsPaneItemCollection();
            ActionsPaneHelpItems = new ActionsPaneItemCollection();
        }

        /// <summary>The scope node whose view this is.</summary>
        public ScopeNode ScopeNode { get; internal set; }
        /// <summary>The Tag of the ViewDescription the view was created from.</summary>
        public object ViewDescriptionTag { get; internal set; }
        public string DescriptionBarText { get; set; }
        public ActionsPaneItemCollection ActionsPaneItems { get; private set; }
        public ActionsPaneItemCollection ActionsPaneHelpItems { get; private set; }

        public SnapInBase SnapIn
        {
            get { return ScopeNode != null ? ScopeNode.SnapIn : null; }
        }

        /// <summary>Called by the host once the view has been created.</summary>
        protected virtual void OnInitialize(AsyncStatus status) { }

        /// <summary>Called when the user clicks one of the view's actions.</summary>
        protected virtual void OnAction(Action action, AsyncStatus status) { }
    }

    /// <summary>A column of a list view.</summary>
    public sealed class MmcListViewColumn
    {
        public MmcListViewColumn() : this(null, -1) { }
        public MmcListViewColumn(string title) : this(title, -1) { }

        public MmcListViewColumn(string title, int width)
        {
            Title = title;
            Width = width;
        }

        public string Title { get; set; }
        public int Width { get; private set; }

        public void SetWidth(int width)
        {
            Width = width;
        }
    }

    public sealed class MmcListViewColumnCollection : Collection<MmcListViewColumn>
    {
    }

    /// <summary>A list in the result pane; its first column (the node names) is always there.</summary>
    public class MmcListView : View
    {
        public MmcListView()
        {
            Columns = new MmcListViewColumnCollection { new MmcListViewColumn() };
            ResultNodes = new ResultNodeCollection();
        }

        public MmcListViewColumnCollection Columns { get; private set; }
        public ResultNodeCollection ResultNodes { get; private set; }
        public MmcListViewMode Mode { get; set; }
    }

    /// <summary>A view hosting a Windows Forms control; a control that is an IFormViewControl is handed the view.</summary>
    public class FormView : View
    {
        public Control Control { get; internal set; }
    }

    /// <summary>Implemented by controls hosted in a FormView.</summary>
    public interface IFormViewControl
    {
        void Initialize(FormView view);
    }
}
