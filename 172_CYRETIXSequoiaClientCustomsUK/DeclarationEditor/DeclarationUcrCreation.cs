/*
 * Backs a dialog that asks for a UCR reference, or lets the user take the reference from box 07 or
 * the declarant's EORI number instead. The radio group's selection sets the two flag properties
 * and enables the text box. Assigning the presenter binds the OK and Cancel buttons to its
 * commands. Setting AccountType rewrites the title description and the first option's text.
 * GetViewInfo hands the host its caption and window hints.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor
{
    using System.Windows.Forms;

    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

    using DevExpress.XtraEditors;

    using Properties;

    using System;

    /// <summary>
    /// Form which prompts the user to enter a Ucr on declaration creation if the Consignor/Consignee is using TIN which has not been assigned a Ucr
    /// </summary>
    public partial class DeclarationUcrCreationForm : UserControl, IDeclarationUcrCreationView, IViewInfoProvider
    {
        private IDeclarationUcrCreationPresenter m_Presenter;
        private string m_AccountType;

        public string Reference
        {
            get { return txtDeclnUcr.Text; }
            set { txtDeclnUcr.Text = value; }
        }

        public bool UseReferenceFromBox07
        {
            get;
            set;
        }

        public string AccountType
        {
            get { return m_AccountType; }
            set
            {
                m_AccountType = value;
                // Refreshes the dialog text whenever the account type changes.
                UpdateForm();
            }
        }

        public bool UseDeclarantsEoriNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        public IDeclarationUcrCreationPresenter Presenter
        {
            get
            {
                return m_Presenter;
            }
            set
            {
                m_Presenter = value;
                // The commands come from the presenter, so the buttons can only be bound once it
                // is assigned.
                OnPresenterReady();
            }
        }

        public Interface.Services.IMessageBoxService MessageBoxService
        {
            get;
            private set;
        }

        public DeclarationUcrCreationForm()
        {
            InitializeComponent();
        }

        private void UpdateForm()
        {            
            dtbDeclarationUcrCreation.Description = string.Format(Resources.DeclarationCreationUcrDlgTitle, AccountType);
            // Only the first radio item's text depends on the account type. The other two keep
            // their designer text.
            rgDeclarationUcrCreationMode.Properties.Items[0].Description = string.Format(Resources.DeclarationCreationUcrReferenceLabel, AccountType);
        }

        private void OnPresenterReady()
        {
            SimpleButtonClickCommandBinder.Bind(Presenter.AcceptChangesCommand, btnOk);
            SimpleButtonClickCommandBinder.Bind(Presenter.CancelChangesCommand, btnCancel);
        }
                
        public IViewInfo GetViewInfo()
        {
            ViewInfo returnValue = new ViewInfo();
            returnValue["info://viewTypeName"] = "DeclarationUcrCreation";
            returnValue["info://caption"] = Resources.DeclarationUcrCreationCaption;
            // The requested window size is taller than the control's own 473 by 207 designer size.
            returnValue["info://requestedSize"] = new System.Drawing.Size(473, 236);
            returnValue["info://showMaximiseBox"] = false;
            returnValue["info://showMinimiseBox"] = false;
            return returnValue;
        }

        private void rgDeclarationUcrCreationMode_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            RadioGroup radio = sender as RadioGroup;
            if (radio == null)
            {
                return;
            }

            // For example, index 1 disables the text box, sets UseReferenceFromBox07 to true and
            // clears UseDeclarantsEoriNumber. Index 0 clears both flags. Any text already typed
            // stays in Reference.
            txtDeclnUcr.Enabled = (radio.SelectedIndex == 0);
            this.UseReferenceFromBox07 = (radio.SelectedIndex == 1);
            this.UseDeclarantsEoriNumber = (radio.SelectedIndex == 2);
        }
    }
}
