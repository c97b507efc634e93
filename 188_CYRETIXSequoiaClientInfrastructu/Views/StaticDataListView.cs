// Written for the build: the list view of a static data entity (FensaFen Entity) that the static data module (046 StaticDataModule)
// registers for IStaticDataListView<TEntity> of this namespace, under StaticDataListPresenter<TEntity>. It is 177's
// StaticDataListView<TSequoiaEntity> (the same title bar, toolbar with New and Open, list panel and window information) for entities.
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Adapters;
using CYRETIX.Sequoia.Client.Interface.Adapters;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.XtraBars;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views
{
    /// <summary>
    /// Hosts a title bar over a docked list panel, with a standalone toolbar whose New and Open
    /// buttons run the presenter's commands once a presenter is assigned.
    /// </summary>
    public class StaticDataListView<TEntity> : UserControl, IStaticDataListView<TEntity>, INotifyWindowClosed, IViewInfoProvider
        where TEntity : Entity
    {
        private readonly DialogTitleBar m_TitleBar = new DialogTitleBar { Dock = DockStyle.Top };
        private readonly Panel m_ListPanel = new Panel { Dock = DockStyle.Fill };
        private readonly BarManager m_BarManager = new BarManager();
        private readonly Bar m_Toolbar;
        private readonly BarButtonItem m_NewButton;
        private readonly BarButtonItem m_OpenButton;
        private IStaticDataListPresenter<TEntity> m_Presenter;
        /// <summary>
        /// Stays null until a SetViewSize call; GetViewInfo then falls back to a default size.
        /// </summary>
        private Size? m_CustomSize;

        public StaticDataListView()
        {
            // The bar manager must be attached to this control before the toolbar and buttons are
            // created with it.
            m_BarManager.Form = this;
            m_Toolbar = new Bar(m_BarManager, "StaticDataListMenu") { DockStyle = BarDockStyle.Standalone };
            m_NewButton = new BarButtonItem(m_BarManager, "New");
            m_OpenButton = new BarButtonItem(m_BarManager, "Open");
            m_Toolbar.ItemLinks.Add(m_NewButton);
            m_Toolbar.ItemLinks.Add(m_OpenButton);
            // WinForms docks controls in reverse order of addition, so the title bar, added last,
            // takes the top edge first and the fill panel takes the remaining space.
            Controls.Add(m_ListPanel);
            Controls.Add(m_TitleBar);
            ToolbarAdapter = new XtraBarAdapter(m_Toolbar);
        }

        public IStaticDataListPresenter<TEntity> Presenter
        {
            get { return m_Presenter; }
            // The value must not be null, because its New and Open commands are bound to the
            // buttons straight away.
            set
            {
                m_Presenter = value;
                BarItemClickedCommandBinder.Bind(m_Presenter.NewItemCommand, m_NewButton);
                BarItemClickedCommandBinder.Bind(m_Presenter.OpenItemCommand, m_OpenButton);
            }
        }

        public IMenuAdapter ToolbarAdapter { get; private set; }

        public void SetTitle(string title, string description)
        {
            m_TitleBar.Title = title;
            m_TitleBar.Description = description;
        }

        public void SetListView(Control gridView)
        {
            // If the same grid is already shown, it returns early so the grid is not removed and
            // re-added; any other content is cleared before the new grid is docked to fill.
            if (m_ListPanel.Controls.Count > 0 && m_ListPanel.Controls[0] == gridView)
            {
                return;
            }

            m_ListPanel.Controls.Clear();
            gridView.Dock = DockStyle.Fill;
            m_ListPanel.Controls.Add(gridView);
        }

        public void AddToolbarButton(string caption, Image image, ICommand commandToExecute)
        {
            var button = new BarButtonItem(m_BarManager, caption);
            // Without an image, the button keeps its default paint style; with one, it shows both
            // caption and glyph.
            if (image != null)
            {
                button.Glyph = image;
                button.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            }

            // Buttons added here are unbound in HostClosed along with New and Open, since that
            // method walks every toolbar link.
            BarItemClickedCommandBinder.Bind(commandToExecute, button);
            m_Toolbar.ItemLinks.Add(button);
        }

        public void SetViewSize(int width, int height)
        {
            // Only stored; it takes effect when the host reads GetViewInfo.
            m_CustomSize = new Size(width, height);
        }

        public void SetViewSize(Size size)
        {
            m_CustomSize = size;
        }

        public void HostClosed()
        {
            // The presenter is told first, so it must have been set, and then every button link on
            // the toolbar is unbound from its command.
            Presenter.HostClosed();
            foreach (BarItemLink link in m_Toolbar.ItemLinks)
            {
                var button = link.Item as BarButtonItem;
                if (button != null)
                {
                    BarItemClickedCommandBinder.Unbind(button);
                }
            }
        }

        public IViewInfo GetViewInfo()
        {
            // The requested size is the custom size when one was set, for example 1024 by 768
            // after SetViewSize(1024, 768), and otherwise 800 by 600.
            return new ViewInfo
                       {
                           {"info://caption", m_TitleBar.Title},
                           {"info://requestedSize", m_CustomSize ?? new Size(800, 600)},
                           {"info://showMaximiseBox", true},
                           {"info://showMinimiseBox", true},
                           {"info://showInTaskBar", true},
                       };
        }
    }
}
