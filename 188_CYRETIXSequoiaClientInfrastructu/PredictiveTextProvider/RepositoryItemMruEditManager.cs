/*
 * Attaches predictive-text behaviour to a grid repository MRU item, whose events are raised by the
 * in-place MRUEdit editors created from it. The item has no editor of its own, so
 * OnEditValueChanged stores the editor that raised the change in m_MruEdit. The provider's
 * asynchronous results are then written into that editor by UpdatePredictiveTextSuggestions. Up
 * and Down work as a pair: KeyDown saves the typed text and caret, value changes are ignored while
 * it is saved, and KeyUp restores it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using FensaFen.Persistence;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider
{
    public class RepositoryItemMruEditManager<TEntityType> : IPredictiveTextControlManager
        where TEntityType : Entity
    {
        public void TearDown()
        {
            if (m_ManagedControl != null && !m_ManagedControl.IsDisposed)
            {
                m_ManagedControl.EditValueChanged -= OnEditValueChanged;
                m_ManagedControl.KeyDown -= OnKeyDown;
                m_ManagedControl.KeyUp -= OnKeyUp;
                m_ManagedControl.Leave -= OnLeave;

                m_ManagedControl.EditValueChanging -= OnEditValueChanging;
                m_ManagedControl.Validating -= OnValidating;
            }
        }

        /// <summary>
        /// Throws ArgumentException for anything other than a RepositoryItemMRUEdit. A manager
        /// already bound to an item is torn down first, so its handlers do not stay on the old
        /// item.
        /// </summary>
        public void ManageControl(object control, IPredictiveTextProvider predictiveTextProvider, int maxLength, string displayColumnName)
        {
            var repositoryMruEdit = control as RepositoryItemMRUEdit;
            if (repositoryMruEdit == null)
            {
                throw new ArgumentException("control");
            }
            if (m_ManagedControl != null)
            {
                TearDown();
            }

            m_PredictiveTextProvider = predictiveTextProvider;
            m_MaxLength = maxLength;
            m_DisplayColumnName = displayColumnName;

            m_ManagedControl = repositoryMruEdit;

            m_ManagedControl.Sorted = true;
            m_ManagedControl.ActionButtonIndex = -1;

            // keyboard handling
            m_ManagedControl.EditValueChanged += OnEditValueChanged;
            m_ManagedControl.KeyDown += OnKeyDown;
            m_ManagedControl.KeyUp += OnKeyUp;
            m_ManagedControl.Leave += OnLeave;

            m_ManagedControl.EditValueChanging += OnEditValueChanging;
            m_ManagedControl.Validating += OnValidating;
        }
        /// <summary>
        /// Does nothing until some editor has raised EditValueChanged. Otherwise it rebuilds that
        /// editor's items from each entity's display-column text, cut to the maximum length, then
        /// opens the popup and restores the caret.
        /// </summary>
        public void UpdatePredictiveTextSuggestions(IList entities)
        {
            if (m_MruEdit == null)
            {
                return;
            }

            // prevent from strange cursor positioning when arrow keys are typed
            var editSelectionStart = m_MruEdit.SelectionStart;

            m_MruEdit.SuspendLayout();

            m_MruEdit.Properties.Items.Clear();

            var stringList = new List<string>();

            foreach (var entity in entities)
            {
                var displayedValue = ((TEntityType)entity)[m_DisplayColumnName].ToString();
                if (displayedValue.Length > m_MaxLength)
                {
                    displayedValue = displayedValue.Substring(0, m_MaxLength);
                }
                stringList.Add(displayedValue);
            }

            // Values are added in descending order: given "apple" and "beech", "beech" is added
            // first.
            foreach (var displayedValue in stringList.OrderByDescending(x => x))
            {
                m_MruEdit.Properties.Items.Add(displayedValue);
            }

            m_MruEdit.ShowPopup();
            m_MruEdit.ResumeLayout();

            m_MruEdit.SelectionStart = editSelectionStart;
        }


        #region keyboard handling

        /// <summary>
        /// On leaving the cell editor, closes any open popup and copies the typed text into
        /// EditValue, so free text is committed.
        /// </summary>
        private void OnLeave(object sender, EventArgs e)
        {
            var edit = sender as MRUEdit;
            if (edit == null)
            {
                return;
            }

            if (edit.IsPopupOpen)
            {
                edit.ClosePopup();
            }

            edit.EditValue = edit.Text;
        }

        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            var edit = sender as MRUEdit;
            if (edit == null)
            {
                return;
            }
            if (m_EditorValue == null)
            {
                return;
            }

            // Assigned before m_EditorValue is cleared, so any change event raised while restoring
            // still sees the saved text and returns early in OnEditValueChanged.
            edit.Text = m_EditorValue;
            edit.SelectionStart = m_EditorPosition;
            m_EditorValue = null;
        }


        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                var edit = sender as MRUEdit;
                if (edit == null)
                {
                    return;
                }

                // If the text has reached the maximum length and the popup is closed, nothing is
                // saved and OnKeyUp restores nothing. Example: with a maximum of 8 and eight
                // characters typed, Down leaves the editor unchanged.
                if (edit.Text.Length == m_MaxLength && !edit.IsPopupOpen)
                {
                    return;
                }

                m_EditorValue = edit.Text;
                m_EditorPosition = edit.SelectionStart;

                if (e.KeyCode == Keys.Down && !edit.IsPopupOpen)
                {
                    edit.ShowPopup(); // ShowPopup doesn't work for Keys.Up
                }
            }
        }

        /// <summary>
        /// Cancels validation when ValidatingCallback rejects the edit value as a string. An
        /// already cancelled event, a missing callback or an empty value skips the check.
        /// </summary>
        private void OnValidating(object sender, CancelEventArgs e)
        {
            if (e.Cancel)
            {
                return;
            }

            if (m_PredictiveTextProvider.ValidatingCallback == null)
            {
                return;
            }

            var edit = sender as MRUEdit;
            if (edit == null)
            {
                return;
            }

            var newValue = Convert.ToString(edit.EditValue);
            if (String.IsNullOrEmpty(newValue))
            {
                return;
            }

            e.Cancel = !m_PredictiveTextProvider.ValidatingCallback(newValue);
        }


        /// <summary>
        /// Rejects a proposed value when MaskingCallback returns false. Null or empty values are
        /// never passed to it.
        /// </summary>
        private void OnEditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.Cancel)
            {
                return;
            }

            if (m_PredictiveTextProvider.MaskingCallback == null)
            {
                return;
            }

            if (!(sender is MRUEdit))
            {
                return;
            }

            var newValue = Convert.ToString(e.NewValue);
            if (String.IsNullOrEmpty(newValue))
            {
                return;
            }

            e.Cancel = !m_PredictiveTextProvider.MaskingCallback(newValue);
        }

        #endregion

        #region list updating code

        /// <summary>
        /// Starts the query path for the cell editors. Changes made during arrow-key navigation are
        /// ignored.
        /// </summary>
        private void OnEditValueChanged(object sender, EventArgs e)
        {
            var edit = sender as MRUEdit;
            if (edit == null || m_EditorValue != null)
            {
                return;
            }

            // Stored before the length check, so even a change that closes the popup makes this
            // editor the target of later results.
            m_MruEdit = edit;
            // Empty text, or text at the maximum length, closes the popup and sends no query. Any
            // other text is trimmed and sent to the provider.
            if (edit.Text.Length == 0 || edit.Text.Length == m_MaxLength)
            {
                edit.ClosePopup();
                return;
            }

            m_PredictiveTextProvider.QueryForMruList(edit.Text.Trim());
        }

        #endregion 

        // field members

        private RepositoryItemMRUEdit m_ManagedControl = null; // this is the managed control
        /// <summary>
        /// The length limit for suggestions and for querying. It stays 0 until ManageControl runs.
        /// </summary>
        private int m_MaxLength = 0;
        private string m_DisplayColumnName;

        // this is needed to restore the typed text when the arrow keys change the editor
        private string m_EditorValue;
        private int m_EditorPosition;
        private MRUEdit m_MruEdit; // this is a cache of the last mruedit pooled

        private IPredictiveTextProvider m_PredictiveTextProvider;
    }
}
