// Stand-in for the MMC 3.0 host API (Microsoft.ManagementConsole): the snap-in classes and the console they show dialogs through.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.ManagementConsole.Advanced;

namespace Microsoft.ManagementConsole
{
    /// <summary>Base of stand-alone snap-ins and namespace extensions.</summary>
    public abstract class SnapInBase
    {
        private ScopeNode m_RootNode;
        private Advanced.Console m_Console;

        protected SnapInBase()
        {
            SmallImages = new SnapInImageList();
            LargeImages = new SnapInImageList();
        }

        /// <summary>The node at the top of the snap-in's tree; the snap-in owns it and all nodes below it.</summary>
        public ScopeNode RootNode
        {
            get { return m_RootNode; }
            set
            {
                m_RootNode = value;
                if (value != null) value.OwnerSnapIn = this;
            }
        }

        public SnapInImageList SmallImages { get; private set; }
        public SnapInImageList LargeImages { get; private set; }
        public bool IsModified { get; set; }

        public Advanced.Console Console
        {
            get { return m_Console ?? (m_Console = new Advanced.Console()); }
        }

        /// <summary>Called by the host once the snap-in has been created.</summary>
        protected virtual void OnInitialize()
        {
        }
    }

    /// <summary>A stand-alone snap-in.</summary>
    public abstract class SnapIn : SnapInBase
    {
    }

    /// <summary>The images of a snap-in, in the order their indexes are given to nodes and actions.</summary>
    public sealed class SnapInImageList : Collection<Image>
    {
        public Color TransparentColor { get; set; }
    }
}

namespace Microsoft.ManagementConsole.Advanced
{
    /// <summary>A snap-in that adds nodes below a node of another snap-in (its primary node).</summary>
    public abstract class NamespaceExtension : SnapInBase
    {
        private ScopeNode m_PrimaryNode;

        /// <summary>The node being extended: the host hands over a node of the type the class names in ExtendsNodeType.</summary>
        public ScopeNode PrimaryNode
        {
            get
            {
                if (m_PrimaryNode == null)
                {
                    var extends = (ExtendsNodeTypeAttribute)Attribute.GetCustomAttribute(GetType(), typeof(ExtendsNodeTypeAttribute));
                    m_PrimaryNode = new ScopeNode(extends != null ? extends.Guid : Guid.Empty);
                    m_PrimaryNode.OwnerSnapIn = this;
                }
                return m_PrimaryNode;
            }
        }
    }

    /// <summary>What a message box shows.</summary>
    public sealed class MessageBoxParameters
    {
        public MessageBoxParameters()
        {
            Buttons = MessageBoxButtons.OK;
            Icon = MessageBoxIcon.None;
            DefaultButton = MessageBoxDefaultButton.Button1;
        }

        public string Caption { get; set; }
        public string Text { get; set; }
        public MessageBoxButtons Buttons { get; set; }
        public MessageBoxIcon Icon { get; set; }
        public MessageBoxDefaultButton DefaultButton { get; set; }
        public MessageBoxOptions Options { get; set; }
    }

    /// <summary>The console window of the host: dialogs are shown as plain Windows Forms dialogs.</summary>
    public sealed class Console
    {
        internal Console()
        {
        }

        public DialogResult ShowDialog(MessageBoxParameters parameters)
        {
            return MessageBox.Show(parameters.Text, parameters.Caption, parameters.Buttons, parameters.Icon,
                parameters.DefaultButton, parameters.Options);
        }

        public DialogResult ShowDialog(Form form)
        {
            return form.ShowDialog();
        }

        public void Show(Form form)
        {
            form.Show();
        }
    }
}
