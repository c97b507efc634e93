namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider
{
    using System;
    using System.Collections.Generic;

    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    using Properties;

    /// <summary>
    /// Predictive text provider manager for the LookUpEdit control.
    /// </summary>
    /// <remarks>
    /// The LookUpEdit control gracefully degrades to a combo box data-bound control
    /// when the user turns off Mouse/Keyboard input. Combo Box data-bound controls
    /// tend to have unwanted side-effects - for example, ToString on entities can lead to
    /// Entity is not cached exception. This plugin is lookup-edit optimized, see the inline comments
    /// for customization options.
    /// </remarks>
    public class LookUpEditManager : IPredictiveTextControlManager
    {
        private LookUpEdit m_ManagedControl;

        /// <see cref="IPredictiveTextControlManager.ManageControl"/>
        public void ManageControl(object control, IPredictiveTextProvider predictiveTextProvider, int maxLength, string displayColumnName)
        {
            LookUpEdit managedControl = control as LookUpEdit;
            predictiveTextProvider.QueryForMruList();

            if (managedControl == null)
            {
                throw new ArgumentException("control");
            }

            this.m_ManagedControl = managedControl;
            this.m_ManagedControl.Properties.ActionButtonIndex = -1;
        }

        /// <see cref="IPredictiveTextControlManager.TearDown"/>
        public void TearDown()
        {
        }

        /// <see cref="IPredictiveTextControlManager.UpdatePredictiveTextSuggestions"/>
        public void UpdatePredictiveTextSuggestions(System.Collections.IList entities)
        {
            this.m_ManagedControl.Properties.DataSource = entities;

            //// We do this due to a framework-wide change that removes the 'lookup columns options' and 'view fields' editors
            LookUpColumnInfo codeColumn = new LookUpColumnInfo("Code", string.Empty, 20, FormatType.None, string.Empty, true, HorzAlignment.Default, ColumnSortOrder.Ascending);
            LookUpColumnInfo descColumn = new LookUpColumnInfo("Description", string.Empty, 80, FormatType.None, string.Empty, true, HorzAlignment.Default);
            this.m_ManagedControl.Properties.Columns.Add(codeColumn);
            this.m_ManagedControl.Properties.Columns.Add(descColumn);
           
            this.m_ManagedControl.Properties.ShowHeader = false;
            this.m_ManagedControl.Properties.DisplayMember = "Code";
            this.m_ManagedControl.Properties.ValueMember = "Code";
            this.m_ManagedControl.Properties.ImmediatePopup = true;
        }
    }
}
