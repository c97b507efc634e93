/*
 * Turns a DevExpress ComboBoxEdit into a predictive-text box. ManageControl stores the settings,
 * hooks focus entry to open the popup and asks the provider to start an empty-text query. The
 * provider later hands the fetched entities to UpdatePredictiveTextSuggestions, which fills the
 * item list. TearDown removes the focus hook.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.PredictiveText
{
    using CYRETIX.Common.Winforms;
    using CYRETIX.Sequoia.Common.Domain.Entities;

    using DevExpress.XtraEditors;

    using System;
    using System.Collections.Generic;
    using System.Reflection;

    /// <summary>
    /// The SequoiaEntityComboBoxEditManager
    /// </summary>
    public class SequoiaEntityComboBoxEditManager : ISequoiaEntityPredictiveTextControlManager
    {
        /// <summary>
        /// The ManagedControl
        /// </summary>
        private ComboBoxEdit m_ManagedControl;

        /// <summary>
        /// The MaxLength
        /// </summary>
        private int m_MaxLength;

        /// <summary>
        /// The DisplayColumnName
        /// </summary>
        private string m_DisplayColumnName;

        /// <summary>
        /// The ManageControl
        /// </summary>
        /// <param name="control">The control<see cref="object"/></param>
        /// <param name="predictiveTextProvider">The predictiveTextProvider<see cref="ISequoiaEntityPredictiveTextProvider"/></param>
        /// <param name="maxLength">The maxLength<see cref="int"/></param>
        /// <param name="displayColumnName">The displayColumnName<see cref="string"/></param>
        public void ManageControl(object control, ISequoiaEntityPredictiveTextProvider predictiveTextProvider, int maxLength, string displayColumnName)
        {
            var comboBoxEdit = control as ComboBoxEdit;

            if (comboBoxEdit == null)
            {
                // A control that is not a ComboBoxEdit is rejected before any state is stored.
                throw new ArgumentException("control");
            }

            m_MaxLength = maxLength;
            m_DisplayColumnName = displayColumnName;
            m_ManagedControl = comboBoxEdit;

            // Remove the default drop-down button
            m_ManagedControl.Properties.ActionButtonIndex = -1;
            // Every focus entry opens the popup, so suggestions appear even though the drop-down
            // button has been removed.
            m_ManagedControl.Enter += this.OnEnter;

            // In SequoiaEntityPredictiveTextProvider, this queues a thread-pool fetch whose result
            // comes back through UpdatePredictiveTextSuggestions.
            predictiveTextProvider.QueryForSuggestionList();
        }

        /// <summary>
        /// The OnEnter
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void OnEnter(object sender, EventArgs e)
        {
            m_ManagedControl.ShowPopup();
        }

        /// <summary>
        /// The TearDown
        /// </summary>
        public void TearDown()
        {
            // Skips a control that was never managed or has already been disposed.
            if (m_ManagedControl != null && !m_ManagedControl.IsDisposed)
            {
                m_ManagedControl.Enter -= this.OnEnter;
            }
        }

        /// <summary>
        /// The UpdatePredictiveTextSuggestions
        /// </summary>
        /// <param name="entities">The entities<see cref="IEnumerable{ISequoiaEntity}"/></param>
        public void UpdatePredictiveTextSuggestions(IEnumerable<ISequoiaEntity> entities)
        {
            // The list is built and the control is changed inside SafeInvokeSync, because the
            // provider calls this from its thread-pool fetch.
            m_ManagedControl.SafeInvokeSync(
                () =>
                {
                    var predicativeTextSuggestions = new List<string>();

                    foreach (var entity in entities)
                    {
                        // Reads the public instance property named by m_DisplayColumnName from
                        // each entity's runtime type, so that property must exist on every entity;
                        // a null value becomes an empty string through Convert.ToString.
                        var displayText = Convert.ToString(entity.GetType().GetProperty(m_DisplayColumnName, BindingFlags.Instance | BindingFlags.Public).GetValue(entity, null));

                        // Longer texts are cut: for example, with m_MaxLength 10, "Northern
                        // Holdings" becomes "Northern H".
                        if (displayText.Length > m_MaxLength)
                        {
                            displayText = displayText.Substring(0, m_MaxLength);
                        }

                        predicativeTextSuggestions.Add(displayText);
                    }

                    m_ManagedControl.Properties.AutoComplete = true;
                    m_ManagedControl.Properties.PopupSizeable = true;
                    // AddRange appends to the items already in the list rather than replacing
                    // them.
                    m_ManagedControl.Properties.Items.AddRange(predicativeTextSuggestions);
                    m_ManagedControl.Properties.ImmediatePopup = true;
                });
        }
    }
}
