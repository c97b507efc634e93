/*
 * Dialog view for replacing a duplicate air waybill's prefix. The user types a new three-character
 * prefix, each edit is pushed into the presenter, and the update button is bound to the
 * presenter's command. The presenter must be assigned before the prefix box changes or the button
 * is used, because both paths dereference it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Erts.Properties;
using DevExpress.XtraEditors;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.XtraEditors.Mask;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;

namespace CYRETIX.Sequoia.Client.Erts.DuplicateAwb
{
    public partial class DuplicateAirWaybillView : XtraUserControl, IViewInfoProvider, IDuplicateAirWaybillView
    {
        private IDuplicateAirWaybillPresenter m_Presenter;
        private bool m_EditingTextBox;

        public IDuplicateAirWaybillPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                // Binding happens on every assignment and reads Presenter straight away, so
                // assigning null throws here.
                OnPresenterSet();
            }
        }

        public DuplicateAirWaybillView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            txtNewAWBPrefix.Select();
        }

        private void OnPresenterSet()
        {
            SimpleButtonClickCommandBinder.Bind(Presenter.UpdateAirWayBillPrefixCommand, btnUpdate);
        }

        public IViewInfo GetViewInfo()
        {
            var info = new ViewInfo();

            info.Add("info://viewTypeName", "view://duplicateAwbPrefix/");
            info.Add("info://caption", Resources.DuplicateAwbPrefix_Title);
            // The requested size and the minimum size are the same, so the dialog opens at its
            // minimum size.
            info.Add("info://requestedSize", new Size(400, 280));
            info.Add("info://showMinimiseBox", false);
            info.Add("info://showMaximiseBox", false);
            info.Add("info://minimumSize", new Size(400, 280));

            return info;
        }

        private void OnTxtMasterTextChanged(object sender, EventArgs e)
        {
            var textBox = (TextboxCore)sender;

            // The designer's [A-Z0-9]{3} mask limits the text that reaches the presenter to at
            // most three uppercase letters or digits.
            m_Presenter.NewAwbPrefix = textBox.Text;
        }

        /// <summary>
        /// Selects all text in the master text box.
        /// </summary>
        private void OnTxtMasterTextEnter(object sender, EventArgs e)
        {   
            TextboxCore textBox = (TextboxCore)sender;

            // SelectAll is posted with BeginInvoke so that it runs after the Enter event has
            // finished, rather than during focus handling.
            this.BeginInvoke(new MethodInvoker(() => { if (textBox != null) textBox.SelectAll(); }));
        }
    }
}
