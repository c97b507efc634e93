/*
 * Hosts a presenter-driven list of static data: a title bar, a toolbar and a panel that shows one
 * grid control at a time. The toolbar's New and Open buttons are bound to the presenter's commands
 * when the Presenter property is assigned. Extra buttons can be added at run time, and HostClosed
 * releases every button binding. GetViewInfo reports the caption and requested size to the hosting
 * window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Adapters;
using CYRETIX.Sequoia.Client.Interface.Adapters;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using DevExpress.XtraBars;

namespace CYRETIX.Sequoia.Client.Infrastructure.Views
{
    public partial class StaticDataListView<TSequoiaEntity> : UserControl, IStaticDataListView<TSequoiaEntity>, INotifyWindowClosed, IViewInfoProvider
        where TSequoiaEntity : ISequoiaEntity
    {
        private IStaticDataListPresenter<TSequoiaEntity> m_Presenter;
        private Size m_CustomSize;
        private bool m_UseCustomSize;

        public IStaticDataListPresenter<TSequoiaEntity> Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                // Binding runs on every assignment and reads the presenter's commands, so the
                // assigned presenter must not be null.
                PresenterSet();
            }
        }

        public IMenuAdapter ToolbarAdapter { get; private set; }

        public StaticDataListView()
        {
            InitializeComponent();

            this.ToolbarAdapter = new XtraBarAdapter(barStaticDataListMenu);
        }

        public void SetTitle(string title, string description)
        {
            cntDialogTitleBar.Title = title;
            cntDialogTitleBar.Description = description;
        }

        public void SetListView(Control gridView)
        {
            // Returns early when the same grid is already shown, which avoids a needless clear,
            // re-add and layout pass.
            if (panel1.Controls.Count > 0 && panel1.Controls[0] == gridView)
                return;

            this.SuspendLayout();
            panel1.Controls.Clear();

            panel1.Controls.Add(gridView);
            gridView.Dock = DockStyle.Fill;

            this.ResumeLayout(false);
        }

        public void AddToolbarButton(string caption, Image image, ICommand commandToExecute)
        {
            // BeginUpdate and EndUpdate bracket creating, binding and linking the new button, so
            // the bar manager applies them together.
            barManager.BeginUpdate();
            var button = new BarButtonItem(barManager, caption);
            if (image != null)
            {
                button.Glyph = image;
                button.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            }

            BarItemClickedCommandBinder.Bind(commandToExecute, button);
            if (barStaticDataListMenu.ItemLinks.Count == 0)
                barManager.ForceLinkCreate();

            barStaticDataListMenu.ItemLinks.Add(button);
            barManager.EndUpdate();
        }

        public void SetViewSize(int width, int height)
        {
            // The size is only recorded here; it takes effect when a host reads GetViewInfo.
            m_UseCustomSize = true;
            m_CustomSize = new Size(width, height);

        }

        public void SetViewSize(Size size)
        {
            m_UseCustomSize = true;
            m_CustomSize = size;

        }

        public void ModifyToolbarButton(int buttonIndex, Image glyph)
        {
            // Ignores indexes past the end: with two entries, index 2 fails because 2 < 3 and
            // returns. It counts LinksPersistInfo, which AddToolbarButton does not add to
            // directly, so New is 0 and Open is 1.
            if (barStaticDataListMenu.LinksPersistInfo.Count < buttonIndex + 1)
                return;

            barStaticDataListMenu.LinksPersistInfo[buttonIndex].Item.Glyph = glyph;
        }

        public void HostClosed()
        {
            // Notifies the presenter first, then unbinds every BarButtonItem currently linked to
            // the bar, including any added at run time.
            Presenter.HostClosed();

            foreach (BarItemLink item in barStaticDataListMenu.ItemLinks)
            {
                if (item.Item is BarButtonItem)
                {
                    var button = item.Item as BarButtonItem;
                    BarItemClickedCommandBinder.Unbind(button);
                }
            }
        }

        public IViewInfo GetViewInfo()
        {
            // Falls back to 800x600 unless SetViewSize was called.
            var size = m_UseCustomSize ? m_CustomSize : new Size(800, 600);

            return new ViewInfo
                       {
                           {"info://caption", cntDialogTitleBar.Title},
                           {"info://requestedSize", size},
                           {"info://showMaximiseBox", true},
                           {"info://showMinimiseBox", true},
                           {"info://showInTaskBar", true},
                       };
        }

        private void PresenterSet()
        {
            BarItemClickedCommandBinder.Bind(Presenter.NewItemCommand, bbtnNew);
            BarItemClickedCommandBinder.Bind(Presenter.OpenItemCommand, bbtnOpen);
        }
    }
}
