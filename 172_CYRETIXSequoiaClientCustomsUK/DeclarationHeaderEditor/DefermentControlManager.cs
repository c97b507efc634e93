/*
 * Keeps the two deferment prefix-and-number editor pairs consistent. A number editor is editable
 * only while its prefix is set, and the second pair only while the first prefix is set; editors
 * that become read-only are cleared. Calling EnableDefermentControlSmarts(true) applies these
 * rules and then subscribes a TextChanged handler that reapplies them on each change. Calling it
 * with false unsubscribes the handler and makes the number editors and the second prefix writable.
 * All four control properties must be assigned before either call.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FensaFen.Common.EntityModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor
{
    public class DefermentControlManager
    {
        /// <summary>
        /// Used only to get the null DanPrefix entity when clearing the second prefix.
        /// </summary>
        private readonly IPersistenceController m_PersistenceController;

        public LookUpEdit FirstPrefix { get; set; }
        public TextEdit FirstNumber { get; set; }

        public LookUpEdit SecondPrefix { get; set; }
        public TextEdit SecondNumber { get; set; }

        public DefermentControlManager(IPersistenceController manager)
        {
            m_PersistenceController = manager;
        }

        /// <summary>
        /// Enables or disables the deferment controls "auto-magic" feature
        /// </summary>
        public void EnableDefermentControlSmarts(bool hookUpBinding)
        {
            // Unsubscribing first stops the handler from being attached twice when this is called
            // repeatedly; removing a handler that is not attached does nothing.
            UnbindDefermentControls();

            if (hookUpBinding)
            {
                this.RefreshDanControls();

                this.BindDefermentControls();
                return;
            }

            // FirstPrefix and every TabStop value are left as they were.
            EnableDefermentControls();
        }

        private void EnableDefermentControls()
        {
            this.FirstNumber.Properties.ReadOnly = false;
            this.SecondPrefix.Properties.ReadOnly = false;
            this.SecondNumber.Properties.ReadOnly = false;
        }

        private void BindDefermentControls()
        {
            // SecondNumber is not subscribed, so typing in it never reapplies the rules.
            this.FirstNumber.TextChanged += OnFirstDanPrefixDataChanged;
            this.SecondPrefix.TextChanged += OnFirstDanPrefixDataChanged;
            this.FirstPrefix.TextChanged += OnFirstDanPrefixDataChanged;
        }

        private void UnbindDefermentControls()
        {
            this.FirstNumber.TextChanged -= OnFirstDanPrefixDataChanged;
            this.SecondPrefix.TextChanged -= OnFirstDanPrefixDataChanged;
            this.FirstPrefix.TextChanged -= OnFirstDanPrefixDataChanged;
        }

        private void OnFirstDanPrefixDataChanged(object sender, EventArgs e)
        {
            // RefreshDanControls writes Text and EditValue, which would raise TextChanged again.
            // Unbinding during the refresh prevents this handler from re-entering itself.
            this.UnbindDefermentControls();
            this.RefreshDanControls();
            this.BindDefermentControls();
        }

        private void RefreshDanControls()
        {
            // An EditValue that is not an ICommonEntity becomes null through the as cast.
            bool firstPrefixIsSet = !(this.FirstPrefix.EditValue as ICommonEntity).IsBusinessObjectNull();
            this.FirstNumber.Properties.ReadOnly = !firstPrefixIsSet;
            this.FirstNumber.TabStop = !this.FirstNumber.Properties.ReadOnly;
            this.SetSecondDefermentReadOnly(!firstPrefixIsSet);

            // For example, clearing FirstPrefix makes FirstNumber read-only and empty, sets
            // SecondPrefix to the null DanPrefix, and makes SecondNumber read-only and empty.
            this.ClearDanValues();
        }

        private void ClearDanValues()
        {
            if (this.FirstNumber.Properties.ReadOnly)
            {
                this.FirstNumber.Text = string.Empty;
            }

            if (this.SecondNumber.Properties.ReadOnly)
            {
                this.SecondNumber.Text = string.Empty;
            }

            if (this.SecondPrefix.Properties.ReadOnly)
            {
                this.SecondPrefix.EditValue = m_PersistenceController.GetNullEntity<DanPrefix>();
            }
        }

        private void SetSecondDefermentReadOnly(bool readOnly)
        {
            // The second prefix is read before ClearDanValues may reset it.
            bool danPrefixIsSet = !(this.SecondPrefix.EditValue as ICommonEntity).IsBusinessObjectNull();
            this.SecondPrefix.Properties.ReadOnly = readOnly;
            // SecondNumber is editable only when both the first and the second prefix are set.
            this.SecondNumber.Properties.ReadOnly = readOnly || !danPrefixIsSet;

            this.SecondPrefix.TabStop = !this.SecondPrefix.Properties.ReadOnly;
            this.SecondNumber.TabStop = !this.SecondNumber.Properties.ReadOnly;
        }
    }
}
