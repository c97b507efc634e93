/*
 * Connects a CFSP and customs-warehousing defaults editor to a presenter and a view object.
 * SetPresenter wires the presenter's lookup commands to the two button edits, and SetDataSource
 * binds every editor to the view object and fills the two lookup lists. The clear buttons on the
 * lookups write null straight into the view object. So SetDataSource must have run before a user
 * clicks them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.CfspWarehouseDefault {
    public partial class CfspDefaultsView : BaseAsynchronousDataView, ICfspDefaultsView {
        /// <summary>
        /// Set only by SetDataSource; the click handlers dereference it, so they rely on that call
        /// having happened.
        /// </summary>
        private CfspDefaultsViewObject m_ViewObject;

        private ICfspDefaultsPresenter m_Presenter;

        public CfspDefaultsView(IUnityContainer unityContainer) : base(unityContainer) {
            InitializeComponent();
        }

        /// <summary>
        /// Each lookup command is bound twice, once for the button click and once for the key
        /// press, so both gestures reach the same command; the warehouse ID binders pass the
        /// editor's Text.
        /// </summary>
        public void SetPresenter(ICfspDefaultsPresenter presenter) {
            m_Presenter = presenter;
            base.BaseHostPresenter = m_Presenter;

            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupRemovalCustomerCommand, beDefaultRemovalOwnerCustomer);

            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupWarehouseAuthorisationCommand, beDefaultWarehouseId, x => x.Text);

            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupWarehouseAuthorisationCommand, beDefaultWarehouseId, x => x.Text);

            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupRemovalCustomerCommand, beDefaultRemovalOwnerCustomer, x => x.Text);
        }

        /// <summary>
        /// Existing bindings are cleared first, because WinForms throws when a second binding
        /// targets the same control property.
        /// </summary>
        public void SetDataSource(CfspDefaultsViewObject viewObject) {
            m_ViewObject = viewObject;
            UnbindControls();
            chkAuthorisedCfspTrader.DataBindings.Add("Checked", m_ViewObject, "IsCfspTrader", false,
                                                     DataSourceUpdateMode.OnPropertyChanged);
            chkRequiresSupplementaryDeclarations.DataBindings
                .Add("Checked", m_ViewObject, "RequiresSupplementaryDeclarations", false,
                     DataSourceUpdateMode.OnPropertyChanged);
            chkRequiresFinalSupplementaryDeclarations.DataBindings
                .Add("Checked", m_ViewObject, "RequiresFinalSupplementaryDeclarations", false,
                     DataSourceUpdateMode.OnPropertyChanged);
            txtCfspAuthNumber.DataBindings.Add("EditValue", m_ViewObject, "CfspAuthorisationNumber", false,
                                               DataSourceUpdateMode.OnPropertyChanged);
            lueDefaultDeclarantIsdBadge.DataBindings.Add("EditValue", m_ViewObject, "SelectedSupplementaryBadge", false,
                                                         DataSourceUpdateMode.OnPropertyChanged);

            // Formatting is on here, and this editor and the removal customer editor write back on
            // validation, not on every change, so a half-typed value isn't pushed while the user
            // types.
            beDefaultWarehouseId.DataBindings.Add("EditValue", m_ViewObject, "WarehousePremisesIdentity", true,
                                                  DataSourceUpdateMode.OnValidation);
            lueDefaultWarehouseSite.DataBindings.Add("EditValue", m_ViewObject, "SelectedWarehouseSite", false,
                                                     DataSourceUpdateMode.OnPropertyChanged);
            beDefaultRemovalOwnerCustomer.DataBindings.Add("EditValue", m_ViewObject, "RemovalCustomerDisplayValue", false,
                                                           DataSourceUpdateMode.OnValidation);

            // The lookups show the named display column; the selected item itself flows through
            // the EditValue bindings above.
            lueDefaultDeclarantIsdBadge.Properties.DataSource = m_ViewObject.AvailableBadgeCodes;
            lueDefaultDeclarantIsdBadge.Properties.Columns.Add(new LookUpColumnInfo("BadgeCodeDisplayValue",
                                                                                    "Badge"));
            lueDefaultWarehouseSite.Properties.DataSource = m_ViewObject.AvailableWarehouseSites;
            lueDefaultWarehouseSite.Properties.Columns
                .Add(new LookUpColumnInfo("WarehouseSiteDisplayValue", "Warehouse Site"));
        }

        /// <summary>
        /// Covers all eight bindings added in SetDataSource, which lets it be called with a new
        /// view object.
        /// </summary>
        private void UnbindControls() {
            chkAuthorisedCfspTrader.DataBindings.Clear();
            chkRequiresSupplementaryDeclarations.DataBindings.Clear();
            lueDefaultDeclarantIsdBadge.DataBindings.Clear();

            beDefaultWarehouseId.DataBindings.Clear();
            lueDefaultWarehouseSite.DataBindings.Clear();
            beDefaultRemovalOwnerCustomer.DataBindings.Clear();
            chkRequiresFinalSupplementaryDeclarations.DataBindings.Clear();
            txtCfspAuthNumber.DataBindings.Clear();
        }

        /// <summary>
        /// Sets ReadOnly rather than Enabled, so the current site stays visible and selectable text
        /// while editing is blocked.
        /// </summary>
        public void ToggleWarehouseSite(bool isEnabled) {
            lueDefaultWarehouseSite.Properties.ReadOnly = !isEnabled;
        }

        /// <summary>
        /// Replaces anything already in the panel, so only one grid is hosted at a time.
        /// </summary>
        public void SetBranchReferencesGridControl(Control gridControl) {
            pnlBranchReferences.Controls.Clear();
            pnlBranchReferences.Controls.Add(gridControl);
            gridControl.Dock = DockStyle.Fill;
        }
        private void OnDefaultWarehousSiteButtonClick(object sender, ButtonPressedEventArgs e) {
            // Index 0 is the Plus button (index 1, the Combo, is the action button that opens the
            // list); it clears the selection by setting the view object's property to null.
            if (e.Button.Index == 0) {
                m_ViewObject.SelectedWarehouseSite = null;
            }
        }

        private void OnDefaultDeclarantIsdBadgeButtonClick(object sender, ButtonPressedEventArgs e) {
            if (e.Button.Index == 0) {
                m_ViewObject.SelectedSupplementaryBadge = null;
            }
        }

        /// <summary>
        /// Exposes the base Validate through the interface; the two OnValidation bindings only
        /// write back when their editor validates.
        /// </summary>
        bool ICfspDefaultsView.Validate() {
            return base.Validate();
        }
    }
}
