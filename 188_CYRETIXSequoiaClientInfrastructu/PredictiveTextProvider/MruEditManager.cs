/*
 * Attaches predictive-text behaviour to one standalone MRUEdit for an IPredictiveTextProvider.
 * Typing raises TextChanged, which sends the trimmed text to the provider's QueryForMruList. The
 * provider fetches asynchronously, and for the latest non-empty result it calls
 * UpdatePredictiveTextSuggestions, which refills and opens the dropdown. Up and Down work as a
 * pair: PreviewKeyDown saves the typed text and caret, TextChanged stays silent while that text is
 * saved, and KeyUp puts it back. ManageControl must run before any other member.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using FensaFen.Persistence;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider
{
    public class MruEditManager<TEntityType> : IPredictiveTextControlManager
        where TEntityType : Entity
    {

        #region Methods

        /// <summary>
        /// Throws ArgumentException when the object is not an MRUEdit. Otherwise it stores the
        /// settings the handlers read later and hooks six editor events.
        /// </summary>
        public void ManageControl(object control, IPredictiveTextProvider predictiveTextProvider, int maxLength, string displayColumnName)
        {
            var managedMruEdit = control as MRUEdit;
            if (managedMruEdit==null)
            {
                throw new ArgumentException("control");
            }

            m_PredictiveTextProvider = predictiveTextProvider;
            m_MaxLength = maxLength;
            m_DisplayColumnName = displayColumnName;

            m_ManagedControl = managedMruEdit;

            m_ManagedControl.Properties.Sorted = true;
            m_ManagedControl.Properties.ActionButtonIndex = -1;

           // keyboard handling
            m_ManagedControl.TextChanged += OnTextChanged;
            m_ManagedControl.PreviewKeyDown += OnPreviewKeyDown;
            m_ManagedControl.KeyUp += OnKeyUp;
            m_ManagedControl.Leave += OnLeave;

            m_ManagedControl.EditValueChanging += OnEditValueChanging;
            m_ManagedControl.Validating += OnValidating;
        }

        /// <summary>
        /// Unsubscribes the same six handlers. It does nothing if ManageControl never ran or the
        /// control is already disposed.
        /// </summary>
        public void TearDown()
        {

            if (m_ManagedControl!=null && !m_ManagedControl.IsDisposed)
            {
                m_ManagedControl.TextChanged -= OnTextChanged;
                m_ManagedControl.PreviewKeyDown -= OnPreviewKeyDown;
                m_ManagedControl.KeyUp -= OnKeyUp;
                m_ManagedControl.Leave -= OnLeave;

                m_ManagedControl.EditValueChanging -= OnEditValueChanging;
                m_ManagedControl.Validating -= OnValidating;
            }
        }

        /// <summary>
        /// Replaces every dropdown item with each entity's display-column text, cut to the maximum
        /// length and added in ascending order. It then opens the popup and puts the caret back
        /// where it was before the rebuild. Each entity must be a TEntityType with a non-null value
        /// in that column, because ToString is called on it directly.
        /// </summary>
        public void UpdatePredictiveTextSuggestions(IList entities)
        {
            // prevent from strange cursor positioning when arrow keys are typed
            var editSelectionStart = m_ManagedControl.SelectionStart;
           
            m_ManagedControl.SuspendLayout();

            m_ManagedControl.Properties.Items.Clear();

            var stringList = new List<string>();
            foreach (var entity in entities)
            {
                var displayedValue = ((TEntityType) entity)[m_DisplayColumnName].ToString();
                // Example: with a maximum length of 5, "Sequoia" becomes "Sequo", while a value of
                // exactly 5 characters is kept as it is.
                if (displayedValue.Length > m_MaxLength)
                {
                    displayedValue = displayedValue.Substring(0, m_MaxLength);
                }
                stringList.Add(displayedValue);
            }

            foreach (var displayedValue in stringList.OrderBy(x=>x))
            {
                m_ManagedControl.Properties.Items.Add(displayedValue);
            }

            m_ManagedControl.ShowPopup();
            m_ManagedControl.ResumeLayout();

            m_ManagedControl.SelectionStart = editSelectionStart;
        }

        #endregion Methods

        #region Private
        /// <summary>
        /// When focus leaves, closes any open popup and copies the visible text into EditValue, so
        /// free text not picked from the list is still committed.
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

			// The text is assigned while m_EditorValue is still set, so the TextChanged raised
			// here returns early instead of starting a query. Clearing it afterwards switches
			// querying back on.
			edit.Text = m_EditorValue; 
            edit.SelectionStart  = m_EditorPosition;
            m_EditorValue = null;
        }

        /// <summary>
        /// For Up or Down only, records the text and caret before the key moves through the list.
        /// This also mutes OnTextChanged until OnKeyUp clears the saved text. Only Down opens a
        /// closed popup.
        /// </summary>
        private void OnPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            var edit = sender as MRUEdit;
            if (edit == null)
            {
                return;
            }
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
				m_EditorValue = edit.Text;
                m_EditorPosition = edit.SelectionStart;

                if (e.KeyCode == Keys.Down && !edit.IsPopupOpen)
                {
                    edit.ShowPopup(); // ShowPopup doesn't work for Keys.Up
                }
            }
        }

        /// <summary>
        /// Cancels validation when ValidatingCallback returns false for the edit value as a string.
        /// The check is skipped for an already cancelled event, a missing callback or an empty
        /// value, so an empty editor always passes here.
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

            e.Cancel =!m_PredictiveTextProvider.ValidatingCallback(newValue);
        }

        /// <summary>
        /// Rejects a proposed value when MaskingCallback returns false. Null or empty values and
        /// changes that are already cancelled pass through untouched.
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
        
        private void OnTextChanged(object sender, EventArgs e)
        {
            var edit = sender as MRUEdit;
            if (edit == null || m_EditorValue != null)
            {
                return;
            }

            // An empty editor has nothing to match, so the popup is closed and no query is sent;
            // the same happens once the text reaches the maximum length. Example: with a maximum
            // of 10, typing the tenth character closes the list.
            if (edit.Text.Length == 0 || edit.Text.Length == m_MaxLength)
            {
                edit.ClosePopup();
                return;
            }

            m_PredictiveTextProvider.QueryForMruList(edit.Text.Trim());
        }
        // field members

        private MRUEdit m_ManagedControl = null; // this is the managed control
        /// <summary>
        /// The length each suggestion is cut to and the text length at which querying stops. It is
        /// 0 until ManageControl sets it.
        /// </summary>
        private int m_MaxLength = 0;
        private string m_DisplayColumnName;
        // this is needed to restore the typed text when the arrow keys change the editor
        private string m_EditorValue;
        private int m_EditorPosition;
        // need this to pass through
        private IPredictiveTextProvider m_PredictiveTextProvider = null;

        #endregion
    }
}
