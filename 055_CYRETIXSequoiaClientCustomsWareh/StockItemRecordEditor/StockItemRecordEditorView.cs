/*
 * Customs warehouse stock item editor view that binds its designer controls to a
 * StockItemRecordEditorViewObject and passes user actions to an IStockItemRecordEditorPresenter.
 * Setup receives the presenter and view object. It clears old bindings, binds text boxes, labels
 * and button edits, wires the bar buttons and lookup commands to presenter commands, fills the
 * valuation combos and builds the valuation indicator popup. SetEditMode then switches the
 * editable fields between read-only and editable, while a fixed set of party, quantity and mass
 * fields stays read-only in every mode. The Set*Control methods place child controls into four
 * host panels. HostClosing and HostClosed relay the host's close sequence to the presenter, and
 * HostClosed also tears down bindings and drops the presenter reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Controls.WinForms.ValuationIndicatorControl;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor
{
    public partial class StockItemRecordEditorView : BaseAsynchronousDataView, IStockItemRecordEditorView
    {
        /// <summary>
        /// These hold the lists of available valuation methods and adjustments; Setup and
        /// RefreshBindings replace their DataSource, and HostClosed disposes both.
        /// </summary>
        private readonly BindingSource m_ValuationMethodBindingSource = new BindingSource();
        private readonly BindingSource m_ValuationAdjustmentBindingSource = new BindingSource();

        /// <summary>
        /// Every binding in this view reads this object, so it must be assigned before any Bind* or
        /// SetCustom* method runs.
        /// </summary>
        private StockItemRecordEditorViewObject m_ViewObject;

        /// <summary>
        /// Receives all commands and close notifications; it is null before Setup and again after
        /// HostClosed.
        /// </summary>
        private IStockItemRecordEditorPresenter m_Presenter;
        /// <summary>
        /// Popup surface for the valuation indicator editor; it is created once in the constructor,
        /// and SetupValuationIndicator replaces its content.
        /// </summary>
        private readonly PopupContainerControl m_ValiationIndicatorContainer;

        public StockItemRecordEditorView(IUnityContainer unityContainer) : base(unityContainer)
        {
            InitializeComponent();
            // The container is attached as the popup control here, so SetupValuationIndicator only
            // has to swap what it contains.
            m_ValiationIndicatorContainer = new PopupContainerControl();
            popValuationIndicatorPopupControl.Properties.PopupControl = m_ValiationIndicatorContainer;
        }

        /// <summary>
        /// Order matters here. m_ViewObject is assigned before any binding is added because each
        /// binding reads it. UnbindControls runs first so that a repeated Setup does not add a
        /// second binding to the same property, which WinForms rejects. SetupValuationIndicator
        /// runs last because it wraps m_ViewObject in its own binding list.
        /// </summary>
        public void Setup(IStockItemRecordEditorPresenter presenter, StockItemRecordEditorViewObject viewObject)
        {
            m_Presenter = presenter;

            m_ValuationMethodBindingSource.DataSource = viewObject.AvailableValuationMethods;
            m_ValuationAdjustmentBindingSource.DataSource = viewObject.AvailableValuationAdjustments;

            m_ViewObject = viewObject;

            UnbindControls();
            BindSimpleControls();

            // The save, stock header and job buttons run the presenter's commands when clicked;
            // HostClosed unbinds the first two.
            BarItemClickedCommandBinder.Bind(m_Presenter.Save, btnSave);
            BarItemClickedCommandBinder.Bind(m_Presenter.OpenStockHeader, btnStockHeader);
            BarItemClickedCommandBinder.Bind(m_Presenter.OpenJobCommand, btnOpenJob);

            BindButtonEditControls();

            SetCustomBindings();

            // This runs after binding, and SetEditMode never touches these fields, so they stay
            // read-only whatever mode is set later.
            SetEditModeToReadonly();

            SetupValuationIndicator();
        }

        /// <summary>
        /// Builds a fresh inner editor sized to fill the popup and discards any previous one
        /// through Controls.Clear. It then binds the editor to m_ViewObject seen through
        /// IHostValuationIndicatorViewObject.
        /// </summary>
        private void SetupValuationIndicator()
        {
            var innerEditor = new ValuationIndicatorInnerEditor();

            m_ValiationIndicatorContainer.Size = innerEditor.Size;
            m_ValiationIndicatorContainer.Controls.Clear();
            m_ValiationIndicatorContainer.Controls.Add(innerEditor);

            innerEditor.Dock = DockStyle.Fill;

            // The inner editor takes a BindingSource, so the single view object is wrapped in a
            // one-element list.
            var bs = new BindingSource { DataSource = new List<IHostValuationIndicatorViewObject> { m_ViewObject } };

            innerEditor.SetBinding(bs);
        }

        /// <summary>
        /// Each lookup field follows the same pattern. EditValue is bound to a view object property
        /// with formatting on, and the source is updated when the control validates. Then both the
        /// edit button and the lookup key press are routed to the presenter's lookup command, which
        /// receives the control's Text.
        /// </summary>
        private void BindButtonEditControls()
        {
            beCommodityCode.DataBindings.Add("EditValue", m_ViewObject, "CommodityCode", true,
                DataSourceUpdateMode.OnValidation);

            BindbuttonEdit(m_Presenter.LookupCommodityCodeCommand, beCommodityCode, x => x.Text);

            beOriginCodeName.DataBindings.Add("EditValue", m_ViewObject, "OriginCountry", true,
                DataSourceUpdateMode.OnValidation);

            BindbuttonEdit(m_Presenter.LookupOriginCountryCommand, beOriginCodeName, x => x.Text);

            bePreferentialOrigin.DataBindings.Add("EditValue", m_ViewObject, "PreferentialOriginCountry", true,
                DataSourceUpdateMode.OnValidation);

            BindbuttonEdit(m_Presenter.LookupPreferentialOriginCountryCommand, bePreferentialOrigin, x => x.Text);

            beCurrency.DataBindings.Add("EditValue", m_ViewObject, "CurrencyCode", true,
                DataSourceUpdateMode.OnValidation);

            BindbuttonEdit(m_Presenter.LookupCurrencyCommand, beCurrency, x => x.Text);

            bePreferenceCode.DataBindings.Add("EditValue", m_ViewObject, "Preference", true,
                DataSourceUpdateMode.OnValidation);

            BindbuttonEdit(m_Presenter.LookupPreferenceCodeCommand, bePreferenceCode, x => x.Text);
        }

        /// <summary>
        /// These fields show owner, depositor, warehouse and original or remaining quantity, value
        /// and mass figures that the user never types; SetEditMode's list does not include them.
        /// </summary>
        private void SetEditModeToReadonly()
        {
            txtOwner.Properties.ReadOnly = true;
            txtDepositor.Properties.ReadOnly = true;
            txtIntoWarehouse.Properties.ReadOnly = true;
            txtQuantityRemaining.Properties.ReadOnly = true;
            txtQuantityRemainingValue.Properties.ReadOnly = true;
            txtOriginalNetMass.Properties.ReadOnly = true;
            txtRemainingNetMass.Properties.ReadOnly = true;
            txtOriginalGrossMass.Properties.ReadOnly = true;
            txtRemainingGrossMass.Properties.ReadOnly = true;
            txtOriginalQuantityValue.Properties.ReadOnly = true;
            txtOriginalQuantity.Properties.ReadOnly = true;
        }

        /// <summary>
        /// Points the two binding sources at the given object's lists and rebuilds the valuation
        /// combos. SetCustomBindings reads m_ViewObject, so the combo items and bindings come from
        /// the object stored by Setup. The simple and lookup bindings are left as they are.
        /// </summary>
        public void RefreshBindings(StockItemRecordEditorViewObject viewObject)
        {
            m_ValuationMethodBindingSource.DataSource = viewObject.AvailableValuationMethods;
            m_ValuationAdjustmentBindingSource.DataSource = viewObject.AvailableValuationAdjustments;

            SetCustomBindings();
        }


        /// <summary>
        /// Wires one command to two triggers on the same button edit, so a lookup starts from
        /// either the edit button or the lookup key; filterExpression picks the value handed to the
        /// command.
        /// </summary>
        private void BindbuttonEdit<T>(ICommand command, ButtonEdit target, System.Linq.Expressions.Expression<Func<ButtonEdit, T>> filterExpression)
        {
            ButtonEditButtonClickedCommandBinder.Bind(command, target, filterExpression);
            ButtonEditLookupKeyPressCommandBinder.Bind(command, target, filterExpression);
        }

        /// <summary>
        /// Removes both triggers that BindbuttonEdit added to the control.
        /// </summary>
        private void UnbindbuttonEdit(ButtonEdit target)
        {
            ButtonEditButtonClickedCommandBinder.Unbind(target);
            ButtonEditLookupKeyPressCommandBinder.Unbind(target);
        }

        /// <summary>
        /// Clears data bindings on the listed text, memo, button and popup edits and removes the
        /// lookup command wiring from the five button edits. The two valuation combos are cleared
        /// in SetCustomBindings instead.
        /// </summary>
        private void UnbindControls()
        {
            txtAddPercentage.DataBindings.Clear();
            txtAdditionalCommodityCode.DataBindings.Clear();
            txtDepositor.DataBindings.Clear();
            txtDescription.DataBindings.Clear();
            txtIntoWarehouse.DataBindings.Clear();
            txtInvoiceNumber.DataBindings.Clear();
            txtOriginalGrossMass.DataBindings.Clear();
            txtRemainingGrossMass.DataBindings.Clear();
            txtOriginalNetMass.DataBindings.Clear();
            txtRemainingNetMass.DataBindings.Clear();
            txtThirdQuantity.DataBindings.Clear();
            txtOriginalQuantity.DataBindings.Clear();
            txtOriginalQuantityValue.DataBindings.Clear();
            txtVatRate.DataBindings.Clear();
            txtOwner.DataBindings.Clear();
            txtProductCode.DataBindings.Clear();
            txtPurchaceOrderNumber.DataBindings.Clear();
            txtQuantityRemaining.DataBindings.Clear();
            txtQuantityRemainingValue.DataBindings.Clear();
            txtQuota.DataBindings.Clear();
            txtSerialNumber.DataBindings.Clear();
            txtStockKeepersUnit.DataBindings.Clear();
            txtUnitprice.DataBindings.Clear();
            bePreferentialOrigin.DataBindings.Clear();
            beOriginCodeName.DataBindings.Clear();
            beCommodityCode.DataBindings.Clear();
            beCurrency.DataBindings.Clear();
            bePreferenceCode.DataBindings.Clear();
            popValuationIndicatorPopupControl.DataBindings.Clear();

            UnbindbuttonEdit(beCommodityCode);
            UnbindbuttonEdit(beCurrency );
            UnbindbuttonEdit(beOriginCodeName );
            UnbindbuttonEdit(bePreferenceCode);
            UnbindbuttonEdit(bePreferentialOrigin );
        }

        /// <summary>
        /// Apart from the valuation indicator popup, every binding here writes back to m_ViewObject
        /// only when its control validates, not on each keystroke. The header labels receive duty
        /// status, stock number and warehouse identifier from the same object.
        /// </summary>
        private void BindSimpleControls()
        {
            txtAddPercentage.DataBindings.Add("EditValue", m_ViewObject, "AntiDumpingDutyPercent", true,
                DataSourceUpdateMode.OnValidation);
            txtAdditionalCommodityCode.DataBindings.Add("EditValue", m_ViewObject, "CommodityAdditionalCode", false,
                DataSourceUpdateMode.OnValidation);
            txtDepositor.DataBindings.Add("EditValue", m_ViewObject, "DepositorName", false,
                DataSourceUpdateMode.OnValidation);
            lblDutyStatus.DataBindings.Add("Text", m_ViewObject, "DutyPaidIndicator", false,
                DataSourceUpdateMode.OnValidation);
            txtDescription.DataBindings.Add("EditValue", m_ViewObject, "GoodsDescription", false,
                DataSourceUpdateMode.OnValidation);
            txtIntoWarehouse.DataBindings.Add("EditValue", m_ViewObject, "IntoWarehouse", false,
                DataSourceUpdateMode.OnValidation);
            txtInvoiceNumber.DataBindings.Add("EditValue", m_ViewObject, "InvoiceNumber", false,
                DataSourceUpdateMode.OnValidation);
            txtOriginalGrossMass.DataBindings.Add("EditValue", m_ViewObject, "ItemGrossMass", false,
                DataSourceUpdateMode.OnValidation);
            txtRemainingGrossMass.DataBindings.Add("EditValue", m_ViewObject, "ItemGrossMassRemaining", false,
                DataSourceUpdateMode.OnValidation);
            txtOriginalNetMass.DataBindings.Add("EditValue", m_ViewObject, "ItemNetMass", true,
                DataSourceUpdateMode.OnValidation);
            txtRemainingNetMass.DataBindings.Add("EditValue", m_ViewObject, "ItemNetMassRemaining", true,
                DataSourceUpdateMode.OnValidation);
            txtThirdQuantity.DataBindings.Add("EditValue", m_ViewObject, "ItemThirdQuantity", true,
                DataSourceUpdateMode.OnValidation);
            txtOriginalQuantity.DataBindings.Add("EditValue", m_ViewObject, "OriginalQuantity", false,
                DataSourceUpdateMode.OnValidation);
            txtOriginalQuantityValue.DataBindings.Add("EditValue", m_ViewObject, "OriginalQuantityValue", false,
                DataSourceUpdateMode.OnValidation);
            txtVatRate.DataBindings.Add("EditValue", m_ViewObject, "VatRate", false,
                DataSourceUpdateMode.OnValidation);
            txtOwner.DataBindings.Add("EditValue", m_ViewObject, "OwnerName", false,
                DataSourceUpdateMode.OnValidation);
            txtProductCode.DataBindings.Add("EditValue", m_ViewObject, "ProductCode", false,
                DataSourceUpdateMode.OnValidation);
            txtPurchaceOrderNumber.DataBindings.Add("EditValue", m_ViewObject, "PurchaseOrderNumber", false,
                DataSourceUpdateMode.OnValidation);
            txtQuantityRemaining.DataBindings.Add("EditValue", m_ViewObject, "QuantityRemaining", false,
                DataSourceUpdateMode.OnValidation);
            txtQuantityRemainingValue.DataBindings.Add("EditValue", m_ViewObject, "QuantityRemainingValue", false,
                DataSourceUpdateMode.OnValidation);
            txtQuota.DataBindings.Add("EditValue", m_ViewObject, "QuotaOrderNumber", false,
                DataSourceUpdateMode.OnValidation);
            txtSerialNumber.DataBindings.Add("EditValue", m_ViewObject, "SerialNumber", false,
                DataSourceUpdateMode.OnValidation);
            txtStockKeepersUnit.DataBindings.Add("EditValue", m_ViewObject, "Sku", false,
                DataSourceUpdateMode.OnValidation);
            lblBoundStockNumber.DataBindings.Add("Text", m_ViewObject, "StockNumber", false,
                DataSourceUpdateMode.OnValidation);
            txtUnitprice.DataBindings.Add("EditValue", m_ViewObject, "UnitPrice", false,
                DataSourceUpdateMode.OnValidation);
            txtValuationAdjustmentPercentage.DataBindings.Add("EditValue", m_ViewObject,
                "ValuationAdjustmentPercentage", true, DataSourceUpdateMode.OnValidation);
            lblBoundWarehouseId.DataBindings.Add("Text", m_ViewObject, "WarehouseIdentifier", false,
                DataSourceUpdateMode.OnValidation);
            // This binding uses a nested property path, so the popup follows DisplayValue on the
            // child ValuationIndicatorViewObject. OnPropertyChanged pushes each change at once
            // instead of waiting for validation.
            popValuationIndicatorPopupControl.DataBindings.Add("EditValue", m_ViewObject,
                string.Format("{0}.{1}", "ValuationIndicatorViewObject", "DisplayValue"), true,
                DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Gives the host its window hints as key/value pairs. These are the caption, a requested
        /// size of 1000 by 700, a minimum of 800 by 600, the window buttons and taskbar entry to
        /// show, and the view type name.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            return new ViewInfo
                       {
                           { "info://caption", "Customs Warehouse Stock Item" },
                           { "info://requestedSize", new Size(1000, 700) },
                           { "info://showMaximiseBox", true },
                           { "info://showMinimiseBox", true }, 
                           { "info://showInTaskBar", true },
                           { "info://viewTypeName", "view://stockItemRecordEditor/" },

                           {"info://minimumSize", new Size(800,600)}
                       };
        }

        /// <summary>
        /// Each Set*Control method places a supplied control into one of the four host panels. The
        /// argument is cast with as, so anything that is not a Control reaches HostControl as null.
        /// </summary>
        public void SetAiStatementsControl(object controlToSet)
        {
            HostControl(pnlAiStatements, controlToSet as Control);
        }

        public void SetDocumentsControl(object controlToSet)
        {
            HostControl(pnlDocuments, controlToSet as Control);
        }

        public void SetRemovalsControl(object controlToSet)
        {
            HostControl(pnlRemovals, controlToSet as Control);
        }

        public void SetEventsControl(object controlToSet)
        {
            HostControl(pnlEvents, controlToSet as Control);
        }

        /// <summary>
        /// Read makes the user-editable fields read-only and any other mode makes them editable.
        /// The Close button of each valuation combo is shown only in Edit mode, so it is hidden
        /// whenever the combo cannot be edited.
        /// </summary>
        public void SetEditMode(EditMode editMode)
        {
            txtProductCode.Properties.ReadOnly = editMode == EditMode.Read;
            txtSerialNumber.Properties.ReadOnly =editMode == EditMode.Read;
            txtStockKeepersUnit.Properties.ReadOnly = editMode == EditMode.Read;
            txtInvoiceNumber.Properties.ReadOnly = editMode == EditMode.Read;
            txtDescription.Properties.ReadOnly = editMode == EditMode.Read;
            txtPurchaceOrderNumber.Properties.ReadOnly = editMode == EditMode.Read;
            beCurrency.Properties.ReadOnly = editMode == EditMode.Read;
            txtUnitprice.Properties.ReadOnly = editMode == EditMode.Read;
            beCommodityCode.Properties.ReadOnly = editMode == EditMode.Read;
            txtAdditionalCommodityCode.Properties.ReadOnly = editMode == EditMode.Read;
            txtVatRate.Properties.ReadOnly = editMode == EditMode.Read;
            bePreferenceCode.Properties.ReadOnly = editMode == EditMode.Read;
            txtQuota.Properties.ReadOnly = editMode == EditMode.Read;
            txtVatRate.Properties.ReadOnly = editMode == EditMode.Read;
       
            cboValuationMethod.Properties.ReadOnly = editMode == EditMode.Read;
            cbeVluationAdjustment.Properties.ReadOnly = editMode == EditMode.Read;
            txtValuationAdjustmentPercentage.Properties.ReadOnly = editMode == EditMode.Read;
            txtAddPercentage.Properties.ReadOnly = editMode == EditMode.Read;
            txtThirdQuantity.Properties.ReadOnly = editMode == EditMode.Read;
            beOriginCodeName.Properties.ReadOnly = editMode == EditMode.Read;
            bePreferentialOrigin.Properties.ReadOnly = editMode == EditMode.Read;

            // Buttons[0] is the Close button created in the designer; index 1 is the drop-down
            // arrow, set as the action button.
            cbeVluationAdjustment.Properties.Buttons[0].Visible = editMode == EditMode.Edit;
            cboValuationMethod.Properties.Buttons[0].Visible = editMode == EditMode.Edit;
        }

        /// <summary>
        /// Lets the presenter veto closing through cancel; after HostClosed has cleared the
        /// presenter this does nothing and closing goes ahead.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            m_Presenter?.HostClosing(ref cancel);
        }

        /// <summary>
        /// Releases view-side resources before telling the presenter. The binding sources are
        /// disposed, the save and stock header buttons unbound and editor bindings cleared. The
        /// presenter is then notified and dropped, so later HostClosing calls do nothing.
        /// </summary>
        public void HostClosed()
        {
            m_ValuationAdjustmentBindingSource.Dispose();
            m_ValuationMethodBindingSource.Dispose();

            BarItemClickedCommandBinder.Unbind(btnSave);
            BarItemClickedCommandBinder.Unbind(btnStockHeader);

            UnbindControls();

            m_Presenter?.HostClosed();

            m_Presenter = null;
        }

        /// <summary>
        /// Calls ContainerControl.Validate, which raises Validating and Validated for the control
        /// losing focus. Its OnValidation bindings then write pending text into the view object.
        /// The result is false when validation was cancelled.
        /// </summary>
        bool IStockItemRecordEditorView.Validate()
        {
            return Validate();
        }

        /// <summary>
        /// Replaces whatever the panel held with objectToHost docked to fill it; Controls.Clear
        /// only detaches the previous control. objectToHost must not be null, since Dock is set on
        /// it without a check. Layout is suspended so the swap is laid out once.
        /// </summary>
        private void HostControl(Panel host, Control objectToHost)
        {
            host.SuspendLayout();

            host.Controls.Clear();
            host.Controls.Add(objectToHost);

            objectToHost.Dock = DockStyle.Fill;

            host.ResumeLayout();
        }

        /// <summary>
        /// The combo bindings are cleared first, so repeated calls from Setup and RefreshBindings
        /// do not bind EditValue twice. These bindings use OnPropertyChanged, so a picked value
        /// reaches the view object at once. The items are the display strings of the available
        /// entries, and the masks are applied afterwards.
        /// </summary>
        private void SetCustomBindings()
        {
            cbeVluationAdjustment.DataBindings.Clear();
            cboValuationMethod.DataBindings.Clear();

            cbeVluationAdjustment.DataBindings.Add("EditValue", m_ViewObject, "ValuationAdjustmentCode", true,
                DataSourceUpdateMode.OnPropertyChanged);

            SetupComboBoxEdit(cbeVluationAdjustment, m_ViewObject.AvailableValuationAdjustments.Select(x => x.DisplayValue));


            cboValuationMethod.DataBindings.Add("EditValue", m_ViewObject, "ValuationMethod", true,
                DataSourceUpdateMode.OnPropertyChanged);

            SetupComboBoxEdit(cboValuationMethod, m_ViewObject.AvailableValuationMethods.Select(x => x.ValuationMethodDisplayValue));


            SetCustomMasks();
        }

        /// <summary>
        /// Replaces the whole item list; an empty sequence leaves the combo with no items.
        /// </summary>
        private void SetupComboBoxEdit(ComboBoxEdit comboBoxEdit, IEnumerable<string> availableItems)
        {
            comboBoxEdit.Properties.Items.Clear();

            foreach (var availableItem in availableItems)
            {
                comboBoxEdit.Properties.Items.Add(availableItem);
            }
        }

        /// <summary>
        /// Restricts typed input to one character: a single digit for the valuation method and a
        /// single uppercase letter for the adjustment, which matches the truncation in
        /// OnComboBoxSelectedChanged.
        /// </summary>
        private void SetCustomMasks()
        {
            cboValuationMethod.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            cboValuationMethod.Properties.Mask.EditMask = "([0-9]{1})";

            cbeVluationAdjustment.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            cbeVluationAdjustment.Properties.Mask.EditMask = "([A-Z]{1})";
        }

        /// <summary>
        /// Sets the data source and appends one display column; each call on the same edit adds one
        /// more column.
        /// </summary>
        private void SetupLookupEdit(LookUpEdit lookUpEdit, object dataSource, string displayPropertyName, string lookupColumnCaption)
        {
            lookUpEdit.Properties.DataSource = dataSource;
            lookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(displayPropertyName, lookupColumnCaption));
        }

        /// <summary>
        /// An emptied combo stores null instead of an empty string. Clearing through the Close
        /// button, which sets an empty value, therefore ends as null once the control validates.
        /// </summary>
        private void OnComboBoxValidating(object sender, CancelEventArgs e)
        {
            var comboBox = sender as ComboBoxEdit;

            if (comboBox == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(comboBox.Text))
            {
                return;
            }

            comboBox.EditValue = null;
        }

        /// <summary>
        /// Cuts the shown text to its first character, so picking an item such as "A text" leaves
        /// "A", the one-character form the mask allows.
        /// </summary>
        private void OnComboBoxSelectedChanged(object sender, EventArgs e)
        {
            var comboBox = sender as ComboBoxEdit;

            if (comboBox == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(comboBox.Text))
            {
                return;
            }

            comboBox.Text = comboBox.Text.Substring(0, 1);
        }

        /// <summary>
        /// Only index 0, the Close button, clears the value; the drop-down button at index 1
        /// returns without change.
        /// </summary>
        private void OnComboBoxButtonClicked(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index != 0)
            {
                return;
            }

            var comboBox = sender as ComboBoxEdit;

            if (comboBox == null)
            {
                return;
            }

            comboBox.EditValue = string.Empty;
        }

        /// <summary>
        /// Pressing Down calls ShowPopup on both key down and key up; the IsPopupOpen check stops
        /// the second call from opening the popup again.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            ShowPopup(sender, e);
        }

        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            ShowPopup(sender, e);
        }

        /// <summary>
        /// Opens the popup of a popup container, lookup or combo editor when Down is pressed and it
        /// is not already open. Any other key or sender type does nothing.
        /// </summary>
        private static void ShowPopup(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                var storageLocation = sender as PopupContainerEdit;

                if (storageLocation != null && !storageLocation.IsPopupOpen)
                {
                    storageLocation.ShowPopup();
                }
            }

            if (e.KeyCode == Keys.Down)
            {
                var storageLocation = sender as LookUpEdit;

                if (storageLocation != null && !storageLocation.IsPopupOpen)
                {
                    storageLocation.ShowPopup();
                }
            }

            if (e.KeyCode == Keys.Down)
            {
                var storageLocation = sender as ComboBoxEdit;

                if (storageLocation != null)
                {
                    if (!storageLocation.IsPopupOpen)
                    {
                        storageLocation.ShowPopup();
                    }
                }
            }
        }

        /// <summary>
        /// Validate runs first for either button, so pending edits are written before the click is
        /// handled. Only the Close button at index 0 then clears the indicator's DisplayValue,
        /// which the popup's EditValue is bound to.
        /// </summary>
        private void OnValuationIndicatorsButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            Validate();

            if (e.Button.Index != 0)
            {
                return;
            }

            m_ViewObject.ValuationIndicatorViewObject.DisplayValue = String.Empty;
        }
    }
}
