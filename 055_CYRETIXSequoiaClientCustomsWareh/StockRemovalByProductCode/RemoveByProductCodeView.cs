/*
 * A removal-by-product-code form that routes user actions to a presenter and shows a view object's
 * data. SetPresenter stores the presenter and ties the toolbar items and the depositor and owner
 * search buttons to its commands, while SetBindingSource binds each editor to a
 * RemoveByProductCodeViewObject and fills the warehouse site lookup and CPC combo from it. Typing
 * '?' in a lookup field, or pressing its button, runs the matching presenter lookup command with
 * the field's current text. Every handler except product-code validation reads m_Presenter without
 * a null check, so SetPresenter must run before the user can interact. HostClosed undoes the
 * command and data bindings before telling the presenter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalByProductCode
{
    public partial class RemoveByProductCodeView : BaseAsynchronousDataView, IRemoveByProductCodeView
    {
        #region Constructor(s)

        /// <summary>
        /// The container goes to the base view first; InitializeComponent then builds every
        /// designer control this class later binds.
        /// </summary>
        public RemoveByProductCodeView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Requested and minimum size are both 1028x560, so the host opens the view at its smallest
        /// allowed size.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo
            {
                {"info://viewTypeName", "view://stockRecordRemoval/productCode"},
                {"info://caption", Resources.StockRecordRemovalByProductCodeCaption},
                {"info://requestedSize", new Size(1028, 560)},
                {"info://minimumSize", new Size(1028, 560)},
                {"info://showMaximiseBox", true},
                {"info://showMinimiseBox", true}
            };

            return viewInfo;
        }

        /// <summary>
        /// Bindings are removed before the presenter is notified, so no editor pushes values into
        /// the view object while the presenter tears down; the presenter call is skipped if
        /// SetPresenter never ran.
        /// </summary>
        public void HostClosed()
        {
            UnbindCommands();
            UnbindControls();
            if (m_Presenter != null) 
                m_Presenter.HostClosed();
        }

        /// <summary>
        /// cancel is left unchanged, so this view never vetoes closing.
        /// </summary>
        public void HostClosing(ref Boolean cancel)
        {
        }

        #region IRemoveByProductCodeView Members

        /// <summary>
        /// Set only by SetPresenter and also handed to the base class as BaseHostPresenter.
        /// </summary>
        private IRemoveByProductCodePresenter m_Presenter;
        /// <summary>
        /// False until ToggleDestinationCountry(true); it gates only the destination-country button
        /// click, not the '?' key.
        /// </summary>
        private Boolean m_IsDestinationCountryEnabled;

        /// <summary>
        /// A null presenter makes BindCommands throw a NullReferenceException when it reads the
        /// first command.
        /// </summary>
        public void SetPresenter(IRemoveByProductCodePresenter presenter)
        {
            m_Presenter = presenter;
            BaseHostPresenter = presenter;
            BindCommands();
        }

        private void BindCommands()
        {
            // Unbinding first means a repeated SetPresenter call starts from unbound items instead
            // of adding a second binding.
            UnbindCommands();

            BarItemClickedCommandBinder.Bind(m_Presenter.CreateRemovalsCommand, btnCreateStockRemoval);
            BarItemClickedCommandBinder.Bind(m_Presenter.ClearFormCommand, btnClear);
            BarItemClickedCommandBinder.Bind(m_Presenter.CloseFormCommand, btnClose);

            // Button index 0 is the glyph search button and index 1 the Close button, matching the
            // order they are added in the designer; the lambda supplies the editor's current text
            // as the command argument.
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupDepositorCommand, btnDepositorSearch, 0,
                searchButton => searchButton.Text);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.ClearLookupDepositorCommand, btnDepositorSearch, 1,
                searchButton => searchButton.Text);

            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupOwnerCommand, btnOwnerSearch, 0,
                searchButton => searchButton.Text);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.ClearLookupOwnerCommand, btnOwnerSearch, 1,
                searchButton => searchButton.Text);
        }

        private void UnbindCommands()
        {
            BarItemClickedCommandBinder.Unbind(btnCreateStockRemoval);
            BarItemClickedCommandBinder.Unbind(btnClear);
            BarItemClickedCommandBinder.Unbind(btnClose);

            ButtonEditButtonClickedCommandBinder.Unbind(btnDepositorSearch);
            ButtonEditButtonClickedCommandBinder.Unbind(btnOwnerSearch);
        }

        /// <summary>
        /// Clears every binding that SetBindingSource and SetupControls add, including the
        /// warehouse site lookup bound in SetupControls.
        /// </summary>
        private void UnbindControls()
        {
            btnDepositorSearch.DataBindings.Clear();
            beProductCode.DataBindings.Clear();
            lueWarehouseSite.DataBindings.Clear();

            txtWarehouseId.DataBindings.Clear();
            txtRemovalRef.DataBindings.Clear();
            txtRemovalQuantity.DataBindings.Clear();
            cboCpc.DataBindings.Clear();
            beDestinationCountry.DataBindings.Clear();
            txtDestinationCountry.DataBindings.Clear();
            dteRemoval.DataBindings.Clear();
            btnOwnerSearch.DataBindings.Clear();
            beSaleInWarehouseValueCurrency.DataBindings.Clear();
            txtValue.DataBindings.Clear();
            txtEpu.DataBindings.Clear();
            txtEntryNumber.DataBindings.Clear();
            dtpDateOfEntry.DataBindings.Clear();
            txtMovementReferenceNumber.DataBindings.Clear();
        }

        /// <summary>
        /// Any object that is not a RemoveByProductCodeViewObject, including null, is ignored and
        /// leaves the current bindings in place.
        /// </summary>
        public void SetBindingSource(Object viewObject)
        {
            var removalByProductCodeViewObject = viewObject as RemoveByProductCodeViewObject;
            if (removalByProductCodeViewObject == null)
                return;

            // WinForms throws an ArgumentException if a second binding is added for the same
            // control property, so old bindings must go first.
            UnbindControls();

            // Lookup-driven fields use OnValidation and write to the view object only once focus
            // leaves and validation passes; plain entry fields below use OnPropertyChanged and
            // write on every edit.
            btnDepositorSearch.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                removalByProductCodeViewObject, 
                Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.DepositorDisplayName), false,
                DataSourceUpdateMode.OnValidation);

            beProductCode.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                removalByProductCodeViewObject, 
                Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.ProductCode), false,
                DataSourceUpdateMode.OnValidation);

            txtWarehouseId.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                removalByProductCodeViewObject,
                Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.WarehouseId), false,
                DataSourceUpdateMode.OnPropertyChanged);

            txtRemovalRef.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                removalByProductCodeViewObject,
                Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.RemovalReference), false,
                DataSourceUpdateMode.OnPropertyChanged);

            // Formatting is enabled on the quantity, value and date bindings so the binding
            // converts between editor values and the typed properties.
            txtRemovalQuantity.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                removalByProductCodeViewObject,
                Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.Quantity), true,
                DataSourceUpdateMode.OnValidation);

            cboCpc.DataBindings.Add(Utilities.GetMemberName<ComboBoxEdit>(x => x.EditValue),
                removalByProductCodeViewObject,
                Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.CpcCodeDisplay), false,
                DataSourceUpdateMode.OnPropertyChanged);

            beDestinationCountry.DataBindings.Add(Utilities.GetMemberName<ButtonEdit>(x => x.EditValue),
                removalByProductCodeViewObject,
                Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.DestinationCountryNameDisplayName), false, DataSourceUpdateMode.OnValidation);

            txtDestinationCountry.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                removalByProductCodeViewObject,
                Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.DestinationCountryDisplayName), false, DataSourceUpdateMode.OnValidation);
            
            dteRemoval.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                removalByProductCodeViewObject,
                Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.RemovalDate), true,
                DataSourceUpdateMode.OnValidation);

            btnOwnerSearch.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                removalByProductCodeViewObject,
                Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.OwnerDisplayName), false,
                DataSourceUpdateMode.OnValidation);

            beSaleInWarehouseValueCurrency.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                removalByProductCodeViewObject,
                Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.WarehouseValueCurrencyDisplay), false,
                DataSourceUpdateMode.OnValidation);

            txtValue.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                removalByProductCodeViewObject,
                Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.Value), true,
                DataSourceUpdateMode.OnPropertyChanged);

            txtEpu.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                removalByProductCodeViewObject,
                Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.Epu), false,
                DataSourceUpdateMode.OnPropertyChanged);

            txtEntryNumber.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                removalByProductCodeViewObject,
                Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.EntryNumber), false,
                DataSourceUpdateMode.OnPropertyChanged);

            dtpDateOfEntry.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                removalByProductCodeViewObject,
                Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.EntryDate), true,
                DataSourceUpdateMode.OnPropertyChanged);

            txtMovementReferenceNumber.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                removalByProductCodeViewObject,
                Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.MovementReferenceNumber), false,
                DataSourceUpdateMode.OnPropertyChanged);

            // Runs after the field bindings so the site lookup gets its data source and column
            // before its own binding is added.
            SetupControls(removalByProductCodeViewObject);
        }

        private void SetupControls(RemoveByProductCodeViewObject viewObject)
        {
            // The lookup shows SiteName under a "Select Site" column, and its EditValue is bound
            // to SelectedWarehouseSite.
            SetupLookupEdit(lueWarehouseSite, viewObject.WarehouseSites,
                Utilities.GetMemberName<WarehouseSiteViewObject>(x => x.SiteName), "Select Site");
            lueWarehouseSite.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                viewObject, Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.SelectedWarehouseSite), false,
                DataSourceUpdateMode.OnPropertyChanged);

            // The combo holds only code strings, so the bound CpcCodeDisplay receives the chosen
            // code text.
            foreach (ICpcCodeLookup cpc in viewObject.CpcCodes)
            {
                cboCpc.Properties.Items.Add(cpc.Code);
            }

            // An empty code list disables the combo; nothing in this class enables it again.
            if (cboCpc.Properties.Items.Count == 0)
            {
                cboCpc.Enabled = false;
            }
        }

        /// <summary>
        /// Adds a single display column; the caller supplies both the source list and the property
        /// shown.
        /// </summary>
        private void SetupLookupEdit(LookUpEdit lookUpEdit, Object dataSource, String displayPropertyName,
            String lookupColumnCaption)
        {
            lookUpEdit.Properties.DataSource = dataSource;
            lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo(displayPropertyName, lookupColumnCaption));
        }
        #endregion

        #region IRemoveByProductCodeView Members

        /// <summary>
        /// The panel starts hidden in the designer, so export details appear only after the
        /// presenter passes true.
        /// </summary>
        public void ToggleExportDetailsPanel(Boolean show)
        {
            pnlExportDetails.Visible = show;
        }

        /// <summary>
        /// A gridToHost that is not a Control throws InvalidCastException; layout is suspended so
        /// clearing and docking the new grid cause one relayout.
        /// </summary>
        public void SetGrid(Object gridToHost)
        {
            pnlGrid.SuspendLayout();
            pnlGrid.Controls.Clear();

            var control = (Control) gridToHost;
            pnlGrid.Controls.Add(control);
            control.Dock = DockStyle.Fill;

            pnlGrid.ResumeLayout();
        }

        /// <summary>
        /// The explicit implementation exposes the base view's Validate to the presenter through
        /// the interface.
        /// </summary>
        bool IRemoveByProductCodeView.Validate()
        {
            return base.Validate();
        }

        #endregion

        /// <summary>
        /// '?' is the lookup shortcut; setting Handled keeps it out of the text, so the search term
        /// is what was typed before it.
        /// </summary>
        private void OnDepositorKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '?')
                return;

            e.Handled = true;
            m_Presenter.LookupDepositorCommand.Execute(btnDepositorSearch.Text);
        }

        private void OnOwnerKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '?')
                return;

            e.Handled = true;
            m_Presenter.LookupOwnerCommand.Execute(btnOwnerSearch.Text);
        }

        /// <summary>
        /// beDestinationCountry is read-only in the designer, so only the code box becomes
        /// editable; the flag also allows the button lookup.
        /// </summary>
        public void ToggleDestinationCountry(Boolean show)
        {
            m_IsDestinationCountryEnabled = show;
            txtDestinationCountry.Properties.ReadOnly = !show;
        }

        /// <summary>
        /// Shared by the code box and the name box, yet the lookup always sends the name box's
        /// text.
        /// </summary>
        private void OnDestinationCountryKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '?')
                return;

            e.Handled = true;

            LookupDestinationCountry();
        }

        /// <summary>
        /// While the destination country is disabled, the button does nothing.
        /// </summary>
        private void OnDestinationCountryButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (!m_IsDestinationCountryEnabled)
                return;

            LookupDestinationCountry();
        }

        private void LookupDestinationCountry()
        {
            m_Presenter.LookupDestinationCountryCommand.Execute(beDestinationCountry.Text);
        }

        private void OnProductCodeKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '?')
                return;

            e.Handled = true;

            LookupProductCode();
        }

        /// <summary>
        /// Unlike the destination country, this lookup has no enabled check and runs on every
        /// button press.
        /// </summary>
        private void OnProductCodeButtonClick(object sender, ButtonPressedEventArgs e)
        {
            LookupProductCode();
        }

        private void LookupProductCode()
        {
            m_Presenter.LookupProductCodeCommand.Execute(beProductCode.Text);
        }

        private void OnSaleWhseCurrencyKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '?')
                return;

            e.Handled = true;

            LookupSaleInWarehouseCurrency();
        }

        /// <summary>
        /// Runs for any button on the editor, which has one button in the designer.
        /// </summary>
        private void OnSaleWhseCurrencyButtonClick(object sender, ButtonPressedEventArgs e)
        {
            LookupSaleInWarehouseCurrency();
        }

        private void LookupSaleInWarehouseCurrency()
        {
            m_Presenter.LookupSaleInWarehouseCurrencyCommand.Execute(beSaleInWarehouseValueCurrency.Text);
        }

        /// <summary>
        /// The binder also maps index 1 to ClearLookupDepositorCommand; this handler only empties
        /// the editor so its NullText prompt shows again.
        /// </summary>
        private void OnDepositorSearchButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                btnDepositorSearch.EditValue = null;
            }
        }

        /// <summary>
        /// Same pattern as the depositor editor: index 1 clears the displayed owner and leaves the
        /// command to the binder.
        /// </summary>
        private void OnOwnerSearchButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                btnOwnerSearch.EditValue = null;
            }
        }

        /// <summary>
        /// Validated fires after focus leaves and validation succeeds; empty text sends nothing, so
        /// clearing the box does not reset the product code in the presenter.
        /// </summary>
        private void OnProductCodeValidated(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(beProductCode.Text))
            {
                if (m_Presenter != null)
                    m_Presenter.SetProductCodeCommand.Execute(beProductCode.Text);
            }
        }
    }
}
