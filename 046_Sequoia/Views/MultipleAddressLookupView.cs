/*
 * Hosts a lookup dialog with a search box and two side-by-side panels, whose contents, the search
 * summary on the left and the address results on the right, are controls handed in by the
 * presenter. Assigning the presenter wires the OK button and the search box to the presenter's
 * commands, so the box does nothing until a presenter is set. While SetResultsBusy is true, a busy
 * overlay covers the address panel and is removed and disposed when it turns false. GetViewInfo
 * reports the caption and sizing to whatever hosts the view, so SetWindowCaption must be called
 * before it for the caption to appear.
 */
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Views;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using DevExpress.XtraEditors.Controls;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

namespace CYRETIX.Sequoia.Client.Core.Views
{
    public partial class MultipleAddressLookupView : BaseAsynchronousDataView, ILookupMultipleAddressesView
    {
        private readonly IUnityContainer m_UnityContainer;
        private ILookupMultipleAddressesPresenter m_Presenter;
        /// <summary>
        /// Backing flag for SetResultsBusy; the setter also adds or removes the busy overlay as a
        /// side effect.
        /// </summary>
        private bool m_SetResultsBusy;

        /// <summary>
        /// The busy overlay currently placed in pnlAddresses, kept so it can be removed and
        /// disposed later.
        /// </summary>
        private BusyView m_SecondaryResultView;
        /// <summary>
        /// Only stored here; it reaches the window through GetViewInfo rather than being applied
        /// directly.
        /// </summary>
        private string m_WindowCaption;

        public ILookupMultipleAddressesPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                // Each assignment binds the new presenter's commands to the buttons.
                OnPresenterSet();
            }
        }

        public bool SetResultsBusy
        {
            get { return m_SetResultsBusy; }
            set
            {
                m_SetResultsBusy = value;

                if (m_SetResultsBusy)
                {
                    SetResultsBusyControl();
                }
                else
                {
                    ClearSecondaryResultsControl();
                }
            }
        }


        public MultipleAddressLookupView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            m_UnityContainer = unityContainer;
            InitializeComponent();
        }

        /// <summary>
        /// Only fills the search box; no search runs until the search button is clicked or Enter is
        /// pressed.
        /// </summary>
        public void SetInitialFilter(string initialFilter)
        {
            btnSearch.Text = initialFilter;
        }

        public void SetSearchResultsControl(object searchControl)
        {
            SuspendLayout();
            // Clearing first makes each call replace the previous summary control; WinForms does
            // not dispose the removed controls.
            pnlSearchSummary.Controls.Clear();

            // The argument must be a WinForms Control, otherwise the cast throws
            // InvalidCastException.
            pnlSearchSummary.Controls.Add((Control)searchControl);
            ((Control)searchControl).Dock = DockStyle.Fill;

            ResumeLayout();
        }

        public void SetAddressResultsControl(object resultsControl)
        {
            SuspendLayout();
            // As with the summary panel, each call replaces whatever was shown, including any busy
            // overlay still present.
            pnlAddresses.Controls.Clear();

            pnlAddresses.Controls.Add((Control)resultsControl);
            ((Control)resultsControl).Dock = DockStyle.Fill;

            ResumeLayout();
        }

        public void SetTitle(string titleCaption)
        {
            dlgTitleBar.Title = titleCaption;
        }

        public void SetTitleDescription(string titleDescription)
        {
            dlgTitleBar.Description = titleDescription;
        }

        public void SetWindowCaption(string windowCaption)
        {
            m_WindowCaption = windowCaption;
        }

        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            // The host reads these keys; requested and minimum size are both 650x550, so the
            // window opens at its smallest allowed size.
            viewInfo.Add("info://caption", m_WindowCaption);

            // Set default sizes ( if not otherwise sized).
            viewInfo.Add("info://requestedSize", new Size(650, 550));
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);
            viewInfo.Add("info://viewTypeName", "view://lookupAddresses");
            viewInfo.Add("info://minimumSize", new Size(650, 550));

            return viewInfo;
        }

        private void OnPresenterSet()
        {
            // Button 0 of the search box (the image button) and the Enter key both run
            // SearchCommand with the box's current text.
            SimpleButtonClickCommandBinder.Bind(Presenter.DialogConfirmedCommand, btnOk);
            ButtonEditButtonClickedCommandBinder.Bind<string>(Presenter.SearchCommand, btnSearch, 0,searchButton => searchButton.Text);
            ButtonEditEnterPressedCommandBinder.Bind<string>(Presenter.SearchCommand, btnSearch, searchButton => searchButton.Text);
        }

        private void ClearSecondaryResultsControl()
        {
            // Removes only the overlay; the address results control underneath stays in place.
            pnlAddresses.Controls.Remove(m_SecondaryResultView);
            m_SecondaryResultView.Dispose();
        }

        private void SetResultsBusyControl()
        {
            SuspendLayout();

            var busyView = m_UnityContainer.SafeResolve<BusyView>();

            // If no BusyView can be resolved, no overlay is shown.
            if (busyView == null) return;
            m_SecondaryResultView = busyView;

            busyView.Caption = BusyCaption;
            pnlAddresses.Controls.Add(busyView);
            m_SecondaryResultView.Dock = DockStyle.Fill;
            // BringToFront places the overlay above the results control already docked in the
            // panel, hiding it until cleared.
            m_SecondaryResultView.BringToFront();

            ResumeLayout();
        }

        private void OnBtnSearchButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Index 1 is the second, predefined button added in the designer; it clears the text,
            // while index 0 is bound to search.
            if (e.Button.Index == 1)
            {
                btnSearch.Text = string.Empty;
            }
        }


        private void OnBtnSearchKeyUp(object sender, KeyEventArgs e)
        {
            // A Down arrow moves focus to the first child of the summary panel, the control
            // supplied by SetSearchResultsControl.
            if (e.KeyCode == Keys.Down)
            {
                // Detect the down keypress event and change focus to first item of result list
                if (pnlSearchSummary.Controls.Count > 0)
                {
                    pnlSearchSummary.Controls[0].Focus();
                }
            }
        }

        private void OnViewLoad(object sender, System.EventArgs e)
        {
            // Focuses the search box on load so the user can type at once.
            btnSearch.Select();
        }
    }
}
