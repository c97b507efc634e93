namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using DevExpress.XtraEditors;

    using FensaFen.Persistence;

    /// <summary>
    /// Predictive text provider implementation for an editable combox box edit.
    /// </summary>
    /// <typeparam name="TEntityType"> Type argument for the entity identifying which MRU list is being represented. For example: MostRecentlyUsedSed may be passed
    /// to give a predictive text MRU tracker for SED numbers. </typeparam>
    public class ComboBoxEditManager<TEntityType> : IPredictiveTextControlManager
        where TEntityType : Entity
    {
        private ComboBoxEdit m_ManagedControl;
        private int m_MaxLength;
        private string m_DisplayColumnName;

        /// <see cref="IPredictiveTextControlManager.ManageControl"/>
        public void ManageControl(object control, IPredictiveTextProvider predictiveTextProvider, int maxLength, string displayColumnName)
        {
            ComboBoxEdit managedControl = control as ComboBoxEdit;
            predictiveTextProvider.QueryForMruList();

            if (managedControl == null)
            {
                throw new ArgumentException("control");
            }

            this.m_MaxLength = maxLength;
            this.m_DisplayColumnName = displayColumnName;

            this.m_ManagedControl = managedControl;
            this.m_ManagedControl.Properties.ActionButtonIndex = -1;
            this.m_ManagedControl.Enter += new EventHandler(this.OnEnter);
        }

        private void OnEnter(object sender, EventArgs e)
        {                
            this.m_ManagedControl.ShowPopup();
        }
        
        /// <see cref="IPredictiveTextControlManager.TearDown"/>
        public void TearDown()
        {
            if (this.m_ManagedControl != null && !this.m_ManagedControl.IsDisposed)
            {
                //// cleanup events wired up in this class
                this.m_ManagedControl.Enter -= new EventHandler(this.OnEnter);
            }
        }

        /// <see cref="IPredictiveTextControlManager.UpdatePredictiveTextSuggestions"/>
        public void UpdatePredictiveTextSuggestions(IList entities)
        {
            List<string> predictiveText = new List<string>();
            foreach (TEntityType entity in entities)
            {
                string text = entity[this.m_DisplayColumnName].ToString();
                if (text.Length > this.m_MaxLength)
                {
                    text = text.Substring(0, this.m_MaxLength);
                }

                predictiveText.Add(text);
            }

            this.m_ManagedControl.Properties.AutoComplete = true;
            this.m_ManagedControl.Properties.PopupSizeable = true;
            this.m_ManagedControl.Properties.Items.AddRange(predictiveText);
            this.m_ManagedControl.Properties.ImmediatePopup = true;
        }
    }
}
