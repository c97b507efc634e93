/*
 * A WinForms user control that acts as the view for a presenter. SetPresenter links the
 * data-source lookup editor and the Import File, Reset and Import Data buttons to commands on the
 * presenter. SetDataSource binds the data-source editor, the grid and the user-context combo to a
 * view object. The view also writes a chosen file name or a cleared user context back into that
 * view object. Both setters must run before the file dialog or the user-context buttons are used,
 * because those paths read both fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using CYRETIX.Sequoia.Controls.WinForms.PopupNotification;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;

namespace CYRETIX.Sequoia.Toolbox.DataImportingAddin.AccountDataImporter
{
    public partial class AccountDataImporterPageView : UserControl, IAccountDataImporterPageView
    {
        IAccountDataImporterPagePresenter m_Presenter;
        AccountDataImporterViewObject m_ViewObject;

        public AccountDataImporterPageView()
        {
            InitializeComponent();
        }

        public void SetPresenter(IAccountDataImporterPagePresenter presenter)
        {
            m_Presenter = presenter;

            //Associate Button ClickUp Events
            ButtonEditLookupKeyPressCommandBinder.Bind
            (
                presenter.LookupFileCommand,
                beDataSource
            );

            // The same lookup command is bound a second time, here to the editor's button click,
            // so either a key press or the button starts the lookup.
            ButtonEditButtonClickedCommandBinder.Bind
            (
                presenter.LookupFileCommand,
                beDataSource
            );

            SimpleButtonClickCommandBinder.Bind
            (
                m_Presenter.ImportFileCommand,
                btnImportFile
            );

            SimpleButtonClickCommandBinder.Bind
            (
                m_Presenter.ResetCommand,
                btnReset
            );

            SimpleButtonClickCommandBinder.Bind
            (
                m_Presenter.ImportDataCommand,
                btnImportData
            );
        }

        public void SetDataSource(AccountDataImporterViewObject viewObject)
        {
            m_ViewObject = viewObject;

            // Bindings are cleared first so that calling this again with a new view object does
            // not add a second EditValue binding, which WinForms rejects for an already-bound
            // property.
            UnbindControls();

            BindControls();

            PopulateSequoiaUsers();
        }
        
        private void PopulateSequoiaUsers()
        {
            cboUserContext.Properties.Items.Clear();

            if (m_ViewObject.SequoiaUsers != null)
            {
                // Users are listed by full name. A null list leaves the combo empty, and the
                // user-context button handler treats a null list as the cue to fetch users.
                foreach (var user in m_ViewObject.SequoiaUsers.OrderBy(x => x.WrappedEntity.FullName))
                {
                    cboUserContext.Properties.Items.Add(user);
                }
            }
        }

        public void ToggleImportFileButton(bool enabled)
        {
            btnImportFile.Enabled = enabled;
        }

        public void SetDataSourceFilename(string fileFilter)
        {
            // DataSource changes only when the user confirms the dialog; cancelling keeps the
            // current value.
            OpenFileDialog fileDialog = new OpenFileDialog();

            fileDialog.Filter = fileFilter;
            fileDialog.FilterIndex = 1;

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                m_ViewObject.DataSource = fileDialog.FileName;
            }
        }

        /// <summary>
        /// Rebuilds only the combo items from the view object's current user list and leaves the
        /// bindings as they are.
        /// </summary>
        public void SetupUsers()
        {
            PopulateSequoiaUsers();
        }

        public void ShowValidationMessages(bool show)
        {
            if (show)
            {
                popupNotificationManager.Show();
            }
            else
            {
                popupNotificationManager.Hide();
            }
        }

        public void SetValidationMessages(List<PopupNotificationMessage> errors)
        {
            popupNotificationManager.SetMessages(errors);
        }

        #region Private Methods

        /// <summary>
        /// These bindings resolve the view object's properties by the names "DataSource" and
        /// "SelectedUserContext", so renaming either property breaks them at runtime, not at
        /// compile time.
        /// </summary>
        private void BindControls()
        {
            beDataSource.DataBindings.Add("EditValue", m_ViewObject, "DataSource");
            grdMainGrid.DataSource = m_ViewObject.AccountRowBindingSource;
            cboUserContext.DataBindings.Add("EditValue", m_ViewObject, "SelectedUserContext");
        }

        private void UnbindControls()
        {
            beDataSource.DataBindings.Clear();
            cboUserContext.DataBindings.Clear();
        }

        /// <summary>
        /// Button 0 is the first editor button added in the designer, and clicking it clears the
        /// selection. Any other button fetches users only while no list has been loaded.
        /// </summary>
        private void OnUserContextButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 0)
            {
                m_ViewObject.SelectedUserContext = null;
            }
            else
            {
                if (m_ViewObject.SequoiaUsers == null)
                {
                    m_Presenter.FetchSequoiaUsersCommand.Execute(null);
                }
            }
        }

        #endregion
    }
}
