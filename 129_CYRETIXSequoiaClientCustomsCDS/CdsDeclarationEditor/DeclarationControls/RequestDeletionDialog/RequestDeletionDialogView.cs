/*
 * A WinForms user control that asks whether a declaration was superseded and collects either the
 * superseding movement reference number or a free-text reason. The presenter hands it a view
 * object to bind to the radio group and both editors, and then passes itself in through
 * SetPresenter. Choosing Yes or No decides which editor is editable and clears the other one.
 * Typing enables the Request Deletion button, and clicking that button runs the presenter's
 * command. GetViewInfo describes the window the host should create.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.RequestDeletionDialog
{
    /// <summary>
    /// Dialog view asking for the reason of a declaration deletion request.
    /// </summary>
    public partial class RequestDeletionDialogView : UserControl, IRequestDeletionDialogView, INotifyWindowClosed
    {
        private RequestDeletionViewObject m_ViewObject;
        private IRequestDeletionDialogPresenter m_Presenter;

        #region Constructors

        public RequestDeletionDialogView()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Implementation of ISequoiaView and IViewInfoProvider 

        /// <summary>
        /// The provider announces that it can supply the following information about
        /// itself to hosting progarmming
        /// </summary>
        /// <see cref="CYRETIX.Sequoia.Client.Interface.Views.ViewInfoKeys"/>
        /// <returns></returns>
        public IViewInfo GetViewInfo()
        {
            // Requested, minimum and maximum sizes are all 505 by 262, which asks the host for a
            // fixed-size window with no maximise or minimise box.
            ViewInfo viewInfo = new ViewInfo
                {
                    { "info://viewTypeName", "view://cdsRequestDeletionDialogView" },
                    { "info://caption", Resources.CdsDeclarationDeletionCaption },
                    { "info://requestedSize", new System.Drawing.Size( 505 , 262 ) },
                    { "info://minimumSize", new System.Drawing.Size( 505 , 262 ) },
                    { "info://maximumSize", new System.Drawing.Size( 505 , 262 ) },
                    { "info://showMaximiseBox", false },
                    { "info://showMinimiseBox", false },
                    { "info://showInTaskBar", true },
                    { "info://useMaximumSize", true }
                };

            return viewInfo;
        }
        #endregion

        #region Implementation of INotifyWindowClosed

        /// <summary>
        /// the parent form has been closed
        /// </summary>
        public void HostClosed()
        {
        }

        #endregion

        public void SetBindingSource( object viewObject )
        {
            m_ViewObject = viewObject as RequestDeletionViewObject;

            // Any other object type leaves the existing bindings as they were.
            if ( m_ViewObject == null )
            {
                return;
            }

            // Clearing first stops a repeated call from adding a second binding to the same
            // property, which WinForms rejects.
            UnbindControls();
            // bind radio groups.
            BindRadioButton();

            BindSimpleControls();
        }

        public void SetPresenter( IRequestDeletionDialogPresenter presenter )
        {
            m_Presenter = presenter;
        }

        private void BindSimpleControls()
        {
            // With OnValidation, typed text reaches the view object only when the editor
            // validates, not on every keystroke.
            txtSupersedingMovementReferenceNumber.DataBindings.Add( "EditValue" , m_ViewObject , "SupersedingMovementReferenceNumber" , true , DataSourceUpdateMode.OnValidation );
            meReasonForDeletion.DataBindings.Add( "EditValue" , m_ViewObject , "ReasonForDeletion" , true , DataSourceUpdateMode.OnValidation );
        }

        private void BindRadioButton()
        {
            // Index 0 is No and index 1 is Yes. OnPropertyChanged pushes each selection straight
            // into SelectedReasonForDeletion, whose setter derives IsDeclarationSuperseded.
            rgDeleteQuestion.DataBindings.Add( "SelectedIndex" , m_ViewObject , "SelectedReasonForDeletion" , true , DataSourceUpdateMode.OnPropertyChanged );
        }

        private void UnbindControls()
        {
            txtSupersedingMovementReferenceNumber.DataBindings.Clear();
            meReasonForDeletion.DataBindings.Clear();
            rgDeleteQuestion.DataBindings.Clear();
        }

        private void OnSelectedCheckBoxChanged( object sender , System.EventArgs e )
        {
            // No (index 0) unlocks the reason memo and locks the reference box. Any other index
            // does the reverse.
            if ( rgDeleteQuestion.SelectedIndex == 0 )
            {
                txtSupersedingMovementReferenceNumber.Properties.ReadOnly = true;
                meReasonForDeletion.Properties.ReadOnly = false;
                SetExistingTextToNull( 0 );
            }
            else
            {
                txtSupersedingMovementReferenceNumber.Properties.ReadOnly = false;
                meReasonForDeletion.Properties.ReadOnly = true;
                SetExistingTextToNull( 1 );
            }
        }

        /// <summary>
        /// Clears the field that has just become read-only, in both the view object and its editor,
        /// so the output carries no leftover text from the other choice.
        /// </summary>
        private void SetExistingTextToNull( int indexOfRadioButton )
        {
            if ( indexOfRadioButton == 0 )
             {
                 m_ViewObject.SupersedingMovementReferenceNumber = null;
                 // Setting an empty string raises EditValueChanging, so OnTextChanging disables
                 // the OK button until new text is typed.
                 txtSupersedingMovementReferenceNumber.EditValue = string.Empty;
             }
             else
             {
                 m_ViewObject.ReasonForDeletion = null;
                 meReasonForDeletion.EditValue = string.Empty;
             }
        }

        private void OnRequestDeletionButtonClick( object sender, System.EventArgs e )
        {
            m_Presenter.RequestDeletionCommand.Execute( null );
        }

        private void OnTextChanging( object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e )
        {
            // Either editor drives this check, so the button reflects whichever editor changed
            // most recently.
            btnOk.Enabled = 
                !string.IsNullOrEmpty( e.NewValue.ToString() );
        }
    }
}
