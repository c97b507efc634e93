/*
 * Turns MMC action-pane clicks on a scope node into operations on that node. HandleActions reads
 * the clicked action's Tag string and dispatches to the matching handler. The handlers shown here
 * ask for a Yes/No confirmation through the node's snap-in console and act only on Yes. Cloning
 * delegates to the node's CloneNode and attaches the copy beside the original. Activate,
 * deactivate and remove all end in the node's ActivateUnderlyingRecord. The node is supplied to
 * the constructor and can be replaced through ParentNode.
 */
using System;
using CYRETIX.Sequoia.Common.Resources;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
using System.Windows.Forms;
using CYRETIX.Sequoia.MmcFramework;
using System.Globalization;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn
{
    [Serializable()]
    public abstract partial class EnterpriseManagementActionsBase
    {
        private CYRETIX.Sequoia.MmcFramework.ScopeNode m_ParentNode;
        public CYRETIX.Sequoia.MmcFramework.ScopeNode ParentNode
        {
            get { return m_ParentNode; }
            set { m_ParentNode = value; }
        }

        protected EnterpriseManagementActionsBase(CYRETIX.Sequoia.MmcFramework.ScopeNode node)
        {
            m_ParentNode = node;
        }
        /// <summary>
        /// The Tag is read with "as string". A non-string Tag becomes null, which matches no case,
        /// and unknown tags fall through without any action because there is no default branch.
        /// </summary>
        public virtual void HandleActions(Microsoft.ManagementConsole.Action action, AsyncStatus status)
        {
            switch (((ActionsPaneItem)action).Tag as string)
            {
                case "CloneNode":
                    this.CloneNode();
                    break;
                case "RemoveNode":
                    this.RemoveNode();
                    break;
                case "AddRemoveUser":
                    this.AddRemoveUser();
                    break;
                case "DeactivateNode":
                    this.DeactivateNode();
                    break;
                case "ActivateNode":
                    this.ActivateNode();
                    break;
                case "NewNode":
                    this.CreateNewNode();
                    break;
                case "ChangeUserSite":
                    this.ChangeUserSite();
                    break;
            }
        }

        protected void CloneNode()
        {
            MessageBoxParameters param = new MessageBoxParameters();
            param.Caption = ConfigurationResources.Clone;
            param.Buttons = MessageBoxButtons.YesNo;
            param.Text = string.Format(ConfigurationResources.AreYouSureYouWishToCreateACloneOf, m_ParentNode.DisplayName);

            if (m_ParentNode.SnapIn.Console.ShowDialog(param) == System.Windows.Forms.DialogResult.Yes)
            {
                Microsoft.ManagementConsole.ScopeNode clonedNode = m_ParentNode.CloneNode();

                // The copy joins the tree only when it has a non-empty display name and the
                // original has a parent. In any other case it is never added to the tree.
                if (!string.IsNullOrEmpty(clonedNode.DisplayName) && m_ParentNode.Parent != null)
                {
                    m_ParentNode.Parent.Children.Add(clonedNode);
                }
            }
        }
        protected void DeactivateNode()
        {
            MessageBoxParameters param = new MessageBoxParameters();
            param.Caption = ConfigurationResources.Deactivate;
            param.Buttons = MessageBoxButtons.YesNo;
            param.Text = string.Format(ConfigurationResources.AreYouSureYouWishXY, "deactivate", m_ParentNode.DisplayName);
            if (m_ParentNode.SnapIn.Console.ShowDialog(param) == System.Windows.Forms.DialogResult.Yes)
            {
                m_ParentNode.ActivateUnderlyingRecord(false);
            }
        }
        protected void ActivateNode()
        {
            MessageBoxParameters param = new MessageBoxParameters();
            param.Caption = ConfigurationResources.Activate;
            param.Buttons = MessageBoxButtons.YesNo;
            // The verb comes from the Activate resource, lowercased with the invariant culture,
            // and fills the first placeholder of AreYouSureYouWishXY. The node name fills the
            // second.
            param.Text = string.Format(ConfigurationResources.AreYouSureYouWishXY, ConfigurationResources.Activate.ToLower(CultureInfo.InvariantCulture), m_ParentNode.DisplayName);
            if (m_ParentNode.SnapIn.Console.ShowDialog(param) == System.Windows.Forms.DialogResult.Yes)
            {
                m_ParentNode.ActivateUnderlyingRecord(true);
            }
        }
        /// <summary>
        /// The caption joins the Delete and User resources with a space. On Yes it calls
        /// ActivateUnderlyingRecord(false), the same call DeactivateNode makes.
        /// </summary>
        protected void RemoveNode()
        {
            MessageBoxParameters param = new MessageBoxParameters();
            param.Caption = ConfigurationResources.Delete + " " + ConfigurationResources.User;
            param.Buttons = MessageBoxButtons.YesNo;
            param.Text = string.Format(ConfigurationResources.AreYouSureYouWishXY, "delete", m_ParentNode.DisplayName);
            if (m_ParentNode.SnapIn.Console.ShowDialog(param) == System.Windows.Forms.DialogResult.Yes)
            {
                m_ParentNode.ActivateUnderlyingRecord(false);
            }
        }
    }
}
