// Written for the build: the inter-shed removal view that ErtsModule registers for IInterShedRemovalView; no file of the first
// commit holds it. It shows the consignment being moved, takes the new shed (typed, or looked up through the presenter's
// LookupShedCommand) and sends through SendCommand; Validate (the presenter's check before sending) needs a three-letter shed.
namespace CYRETIX.Sequoia.Client.Erts.InterShedRemoval
{
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Erts.Properties;
    using CYRETIX.Sequoia.Client.Erts.Views;

    public class InterShedRemovalView : UserControl, IInterShedRemovalView
    {
        /// <summary>
        /// Layout helper built in the constructor with this control as its host; every label, field
        /// and button of the view is added through it, in the order they appear on screen.
        /// </summary>
        private readonly ErtsDialogLayout m_Layout;
        /// <summary>
        /// Upper-casing and the three-character limit shape what the user can type. Validate then
        /// asks for exactly three characters once spaces are trimmed, so "ab " is stored as "AB "
        /// and fails because it trims to "AB".
        /// </summary>
        private readonly TextBox m_NewShed = new TextBox { CharacterCasing = CharacterCasing.Upper, MaxLength = 3 };
        private readonly ErrorProvider m_ErrorProvider = new ErrorProvider();
        /// <summary>
        /// Starting from the type lets the bindings be created in the constructor before any data
        /// exists. SetDataObject later swaps in the real object.
        /// </summary>
        private readonly BindingSource m_BindingSource = new BindingSource { DataSource = typeof(InterShedRemovalData) };
        private IInterShedRemovalPresenter m_Presenter;

        public InterShedRemovalView()
        {
            Text = Resources.InterShedRemovalCaption;
            m_Layout = new ErtsDialogLayout(this);
            AddLabel(Resources.ConsignmentShedCodeCaption, "ConsignmentShed");
            AddLabel(Resources.ConsignmentMasterAirWaybillCaption, "Master");
            AddLabel(Resources.ConsignmentHouseAirWaybillCaption, "House");
            AddLabel(Resources.ConsignmentSplitCaption, "Split");
            AddLabel(Resources.PiecesExpectedCaption, "Npx");
            // OnPropertyChanged writes NewShed on every keystroke rather than when focus leaves
            // the box. A command run from a button therefore reads the text as currently typed.
            m_Layout.AddField(Resources.DestinationCaption, m_NewShed).DataBindings.Add("Text", m_BindingSource, "NewShed", true, DataSourceUpdateMode.OnPropertyChanged);
            // Label with no caption showing ShedDescription under the shed field.
            AddLabel(string.Empty, "ShedDescription");
        }

        public IInterShedRemovalPresenter Presenter
        {
            get { return m_Presenter; }
            // The buttons are made here rather than in the constructor because their commands come
            // from the presenter. The value must not be null, since its commands are read at once.
            // The lookup button is added before the send button.
            set
            {
                m_Presenter = value;
                ErtsDialogLayout.Bind(m_Layout.AddButton(Resources.ShedLookupCaption), m_Presenter.LookupShedCommand);
                ErtsDialogLayout.Bind(m_Layout.AddButton(Resources.InterShedRemoval), m_Presenter.SendCommand);
            }
        }

        public void SetDataObject(InterShedRemovalData dataObject)
        {
            // Replacing the source moves every binding above onto the new object in one step.
            m_BindingSource.DataSource = dataObject;
        }

        public void SelectFirstControl()
        {
            m_NewShed.Select();
        }

        /// <summary>
        /// Hides ContainerControl.Validate rather than overriding it. A call through a Control or
        /// ContainerControl reference runs the base method, not this check.
        /// </summary>
        public new bool Validate()
        {
            var valid = m_NewShed.Text.Trim().Length == 3;
            // An empty string clears the error icon, so a valid entry removes an earlier mark.
            m_ErrorProvider.SetError(m_NewShed, valid ? string.Empty : Resources.ShedIsMandatory);
            return valid;
        }

        private void AddLabel(string caption, string propertyName)
        {
            // The label is never edited, so the binding in effect only carries the value from the
            // data object to the screen.
            m_Layout.AddField(caption, new Label { AutoSize = true }).DataBindings.Add("Text", m_BindingSource, propertyName, true);
        }
    }
}
