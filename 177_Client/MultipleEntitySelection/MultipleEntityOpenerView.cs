/*
 * A user control that hosts the entity opener. It keeps the caption and size given by
 * SetViewDetails and reports them through GetViewInfo. It shows the title and description in its
 * title bar and puts the presenter's grid in its panel. SetPresenter binds the Open and Cancel
 * buttons to the presenter's commands, and HostClosed unbinds them before passing the close on.
 * SetPresenter must run before HostClosed, which uses the stored presenter.
 */
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

namespace CYRETIX.Sequoia.Client.Infrastructure.MultipleEntitySelection
{
    public partial class MultipleEntityOpenerView : UserControl, IMultipleEntityOpenerView
    {
        private string m_Caption;
        private int m_Width;
        private int m_Height;
        private MultipleEntityOpenerPresenter m_Presenter;

        public MultipleEntityOpenerView()
        {
            InitializeComponent();
        }
        
        public void SetViewDetails(string caption, string title, string description, int width, int height)
        {
            m_Caption = caption;
            m_Width = width;
            m_Height = height;
            
            dlgTitle.Title = title;
            dlgTitle.Description = description;
        }

        /// <summary>
        /// Clears the panel first, so a second call replaces the grid instead of stacking it. The
        /// grid then fills the panel.
        /// </summary>
        public void SetGridView(object gridView)
        {
            var c = (Control)gridView;
            pnlGrid.Controls.Clear();
            pnlGrid.Controls.Add(c);
            c.Dock = DockStyle.Fill;
        }

        public void SetPresenter(MultipleEntityOpenerPresenter presenter)
        {
            m_Presenter = presenter;

            SimpleButtonClickCommandBinder.Bind(presenter.OpenCommand, btnOpen);
            SimpleButtonClickCommandBinder.Bind(presenter.CancelCommand, btnCancel);
        }

        /// <summary>
        /// The requested size and the minimum size are both the size passed to SetViewDetails, so
        /// the window can't shrink below it. A caption of "Open Job" gives the view type name
        /// "MultipleEntitiesOpener:Open Job".
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            return new ViewInfo
                   {
                       { "info://requestedSize", new Size(m_Width, m_Height) },
                       { "info://minimumSize", new Size(m_Width, m_Height) },
                       { "info://caption", m_Caption },
                       { "info://showMaximiseBox", false },
                       { "info://showMinimiseBox", false },
                       { "info://showInTaskBar", true },
                       { "info://viewTypeName", string.Format("MultipleEntitiesOpener:{0}", m_Caption) }
                   };
        }

        /// <summary>
        /// Unbinds both buttons before telling the presenter.
        /// </summary>
        public void HostClosed()
        {
            SimpleButtonClickCommandBinder.Unbind(btnOpen);
            SimpleButtonClickCommandBinder.Unbind(btnCancel);
            m_Presenter.HostClosed();
        }
    }
}
