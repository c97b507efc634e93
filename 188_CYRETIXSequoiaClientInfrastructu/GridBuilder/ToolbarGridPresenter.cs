/*
 * Extends the grid presenter so commands can appear on the view's toolbar as well as in the grid
 * context menu. The overridden AddContextMenuItem sends every context menu command to the toolbar
 * too, with the toolbar caption controlled by ShowToolBarText. Other methods target only the
 * toolbar, only the context menu, or a parent/child hierarchy on the toolbar. Parent and child
 * items are linked by a URI string.
 */
using System;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using Microsoft.Practices.Unity;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;


namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder
{
    public class ToolbarGridPresenter<TEntity> : GridPresenter<TEntity>, IToolbarGridPresenter<TEntity> where TEntity : class
    {
        /// <summary>
        /// Held with its toolbar interface type, because the base class does not expose the toolbar
        /// methods.
        /// </summary>
        private IToolbarGridView<TEntity> m_View;

        public ToolbarGridPresenter(IUnityContainer container, IToolbarGridView<TEntity> view, IToolbarAndMenuService menuService)
            : base(container, view, menuService)
        {
            m_View = view;
        }

        /// <summary>
        /// Read by the overridden AddContextMenuItem. When false, toolbar buttons get an empty
        /// caption and show only their icon.
        /// </summary>
        public bool ShowToolBarText { get; set; }

        #region IToolbarGridPresenter<TEntity> Members
        /// <summary>
        /// The context menu always gets the caption; only the toolbar copy drops it when
        /// ShowToolBarText is false.
        /// </summary>
        public override void AddContextMenuItem(string caption, System.Drawing.Image icon, float displayOrder, CYRETIX.Sequoia.Composite.WinForms.Events.ICommand command)
        {
            base.AddContextMenuItem(caption, icon, displayOrder, command);

            if (ShowToolBarText)
                m_View.AddToolbarItem(caption, icon, displayOrder, command);
            else
                m_View.AddToolbarItem(string.Empty, icon, displayOrder, command);
        }

        public void AddParentMenuItem(string caption, System.Drawing.Image icon, string itemUri, float displayOrder)
        {
            // itemUri names this parent; AddChildMenuItem passes the same value as parentUri to
            // place items under it.
            m_View.AddToolbarItem(caption, icon, itemUri, displayOrder);
        }

        /// <summary>
        /// Adds a child (menu) item to the toolbar under the given parent
        /// </summary>
        /// <param name="parentUri">Part of Uri of the parent</param> 
        public void AddChildMenuItem(string caption, System.Drawing.Image icon, float displayOrder, ICommand command, string parentUri, bool displayCaptionOnMenuItem)
        {
            m_View.AddToolbarItem(displayCaptionOnMenuItem ? caption : string.Empty, icon, displayOrder, command, parentUri);
        }

        public void AddToolbarItemOnly(string caption, System.Drawing.Image image, float order, Composite.WinForms.Events.ICommand command)
        {
            m_View.AddToolbarItem(caption, image, order, command);
        }


        public void AddContextMenuOnly(string caption, System.Drawing.Image icon, float displayOrder, ICommand command, bool displayCaptionOnMenuItem)
        {
            // Goes straight to the base method, so nothing is added to the toolbar.
            base.AddContextMenuItem(displayCaptionOnMenuItem ? caption : string.Empty, icon, displayOrder, command);
        }

        public void AddStaticToolbarItem(string caption, System.Drawing.Image icon, float displayOrder)
        {
            // No command is passed, so this toolbar item only displays a caption and icon.
            m_View.AddToolbarItem(caption, icon, displayOrder);
        }

        /// <summary>
        /// Passing true adds the caption to both the context menu and the toolbar, whatever
        /// ShowToolBarText says. Passing false falls back to the override above, so the context
        /// menu still shows the caption and the toolbar follows ShowToolBarText.
        /// </summary>
        public void AddContextMenuItem(string caption, System.Drawing.Image icon, float displayOrder, ICommand command, bool displayCaptionOnMenuItem)
        {
            if (displayCaptionOnMenuItem)
            {
                base.AddContextMenuItem(caption, icon, displayOrder, command);

                // add to toolbar as well
                m_View.AddToolbarItem(caption, icon, displayOrder, command);
            }
            else
            {
                // With four arguments, overload resolution picks the virtual method, so this call
                // dispatches to the override in this class.
                AddContextMenuItem(caption, icon, displayOrder, command);
            }
        }

        #endregion
    }
}
