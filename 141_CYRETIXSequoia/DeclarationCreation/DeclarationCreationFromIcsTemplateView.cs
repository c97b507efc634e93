/*
 * Hosts the template search box and the grid control supplied by its presenter, and turns Enter
 * presses and the search button into SearchCommand calls with the box text.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ics.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationCreation
{
    public partial class DeclarationCreationFromIcsTemplateView : UserControl, IDeclarationCreationFromTemplateView
    {
        private IDeclarationCreationFromIcsTemplatePresenter m_Presenter;

        public IDeclarationCreationFromIcsTemplatePresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        /// <summary>
        /// Always returns the resource tab name, whatever the designer sets.
        /// </summary>
        public override string Text
        {
            get
            {
                return Resources.DeclarationCreationFromTemplateViewTabName;
            }
        }

        public DeclarationCreationFromIcsTemplateView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the panel's contents with the given control and docks it to fill the panel;
        /// layout is suspended so the swap is laid out once.
        /// </summary>
        public void SetListControl(Control control)
        {
            SuspendLayout();
            pnlTemplateList.Controls.Clear();
            pnlTemplateList.Controls.Add(control);
            control.Dock = DockStyle.Fill;
            ResumeLayout();
        }

        private void OnPresenterSet()
        {
            beSearch.ButtonClick += OnBeSearchButtonClick;
            beSearch.KeyPress += OnBeSearchKeyPress;
            
        }

        private void OnBeSearchKeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the character KeyPress reports for the Enter key.
            if (e.KeyChar == '\r')
            {  
                Presenter.SearchCommand.Execute(beSearch.Text);
            }
        }

        private void OnBeSearchButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Index 0 is the find glyph button, added first in the designer; the other button
            // clears the text without searching.
            if (e.Button.Index == 0)
            {
                Presenter.SearchCommand.Execute(beSearch.Text);
            }
            else
            {
                beSearch.Text = string.Empty;
            }
        }
    }
}
