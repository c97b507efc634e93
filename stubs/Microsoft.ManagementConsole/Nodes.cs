// Stand-in for the MMC 3.0 host API (Microsoft.ManagementConsole): the nodes of the console tree and their collections.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Microsoft.ManagementConsole
{
    /// <summary>The verbs MMC offers for a node besides its own actions.</summary>
    [Flags]
    public enum StandardVerbs
    {
        None = 0,
        Copy = 1,
        Delete = 2,
        Paste = 4,
        Print = 8,
        Properties = 16,
        Refresh = 32,
        Rename = 64
    }

    /// <summary>Common part of scope and result nodes.</summary>
    public abstract class Node
    {
        protected Node()
        {
            ActionsPaneItems = new ActionsPaneItemCollection();
            ActionsPaneHelpItems = new ActionsPaneItemCollection();
            SubItemDisplayNames = new StringCollection();
        }

        internal SnapInBase OwnerSnapIn { get; set; }

        public string DisplayName { get; set; }
        public string LanguageIndependentName { get; set; }
        public int ImageIndex { get; set; }
        public int SelectedImageIndex { get; set; }
        public object Tag { get; set; }
        public string HelpTopic { get; set; }
        public StandardVerbs EnabledStandardVerbs { get; set; }
        public ActionsPaneItemCollection ActionsPaneItems { get; private set; }
        public ActionsPaneItemCollection ActionsPaneHelpItems { get; private set; }
        public StringCollection SubItemDisplayNames { get; private set; }

        /// <summary>The snap-in the node belongs to.</summary>
        public virtual SnapInBase SnapIn
        {
            get { return OwnerSnapIn; }
        }

        /// <summary>Called when the user clicks one of the node's actions.</summary>
        protected virtual void OnAction(Action action, AsyncStatus status) { }

        /// <summary>Called for the Refresh verb.</summary>
        protected virtual void OnRefresh(AsyncStatus status) { }

        /// <summary>Called for the Delete verb.</summary>
        protected virtual void OnDelete(SyncStatus status) { }

        /// <summary>Called when the user has renamed the node; the node sets DisplayName itself if it accepts the name.</summary>
        protected virtual void OnRename(string newText, SyncStatus status) { }

        /// <summary>Called for the Properties verb: the node adds the pages of its property sheet.</summary>
        protected virtual void OnAddPropertyPages(PropertyPageCollection propertyPageCollection) { }
    }

    /// <summary>A node of the scope (tree) pane.</summary>
    public class ScopeNode : Node
    {
        public ScopeNode() : this(Guid.Empty, false) { }
        public ScopeNode(bool hideExpandIcon) : this(Guid.Empty, hideExpandIcon) { }
        public ScopeNode(Guid nodeType) : this(nodeType, false) { }

        public ScopeNode(Guid nodeType, bool hideExpandIcon)
        {
            NodeType = nodeType;
            HideExpandIcon = hideExpandIcon;
            Children = new ScopeNodeCollection(this);
            ViewDescriptions = new ViewDescriptionCollection();
        }

        public Guid NodeType { get; private set; }
        public bool HideExpandIcon { get; set; }
        public ScopeNode Parent { get; internal set; }
        public ScopeNodeCollection Children { get; private set; }
        public ViewDescriptionCollection ViewDescriptions { get; private set; }

        /// <summary>The snap-in of the tree the node stands in.</summary>
        public override SnapInBase SnapIn
        {
            get { return OwnerSnapIn ?? (Parent != null ? Parent.SnapIn : null); }
        }

        /// <summary>Called when the user expands the node for the first time.</summary>
        protected virtual void OnExpand(AsyncStatus status) { }
    }

    /// <summary>A row of a list view.</summary>
    public class ResultNode : Node
    {
    }

    /// <summary>The children of a scope node; adding a node makes this node its parent.</summary>
    public sealed class ScopeNodeCollection : Collection<ScopeNode>
    {
        private readonly ScopeNode m_Owner;

        internal ScopeNodeCollection(ScopeNode owner)
        {
            m_Owner = owner;
        }

        public void AddRange(ScopeNode[] nodes)
        {
            foreach (ScopeNode node in nodes) Add(node);
        }

        protected override void InsertItem(int index, ScopeNode item)
        {
            if (item == null) throw new ArgumentNullException("item");
            base.InsertItem(index, item);
            item.Parent = m_Owner;
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (ScopeNode node in this) node.Parent = null;
            base.ClearItems();
        }
    }

    /// <summary>The rows of a list view.</summary>
    public sealed class ResultNodeCollection : Collection<ResultNode>
    {
        public void AddRange(ResultNode[] nodes)
        {
            foreach (ResultNode node in nodes) Add(node);
        }
    }
}
