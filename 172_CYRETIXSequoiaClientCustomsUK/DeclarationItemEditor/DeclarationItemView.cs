/*
 * Hosts the editor for one declaration item. Its designer-built fields are bound to
 * DeclarationItem properties through the control binding manager, and more descriptors are
 * appended once a binding source arrives. Assigning Presenter wires the presenter's lookup
 * commands to the preference, commodity code and country controls. Jump-to-item edits, commodity
 * code validation and the Delete key on the preference box are forwarded to the presenter. Child
 * views are injected into host panels and into the three expand-up containers along the bottom.
 * UnbindControls reverses the command wiring and disposes and nulls the binding manager, so
 * SetBindingSource, ApplyListBuilder and BindItemPriceControl must all run before it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.LookupControl;
using CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor
{
    public partial class DeclarationItemView : UserControl, IDeclarationItemView
    {
        /// <summary>
        /// Set only while UpdateItemCountText writes the jump box. OnJumpToItemEditValueChanged
        /// then ignores that programmatic change instead of asking the presenter to jump.
        /// </summary>
        bool m_UpdatingItemCount;
        private IDeclarationItemPresenter m_Presenter;

        public IDeclarationItemPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                // The field must be assigned before OnPresenterSet, which reads m_Presenter. A
                // null value throws there as soon as its command properties are read.
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        public DeclarationItemView()
        {
            InitializeComponent();

            // Removes the combo button the designer gave the CPC box. The index of -1 then leaves
            // no action button on it.
            txtCpc.Properties.Buttons.Clear();

            txtCpc.Properties.ActionButtonIndex = -1;
            
            bePreference.Properties.ActionButtonIndex = -1; //disable the (Find) button and create our own
        }

        private void OnPresenterSet()
        {
            // Typing in the preference box and clicking its button both run the same lookup
            // command, each passing the box's current text.
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupPreferenceCodeCommand, bePreference, b => b.Text);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupPreferenceCodeCommand, bePreference, b => b.Text);
            
            // The commodity code key-press binding also receives ConfigureItemFromFavourite, which
            // the button-click binding on the next line does not get.
            CommodityCodeLookupKeyPressCommandBinder.Bind(m_Presenter.LookupCommodityCodeCommand, m_Presenter.ConfigureItemFromFavourite, beCommodityCode, b => b.Text);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupCommodityCodeCommand, beCommodityCode, b => b.Text);
            
            // Each country lookup control shows its lookup through its own presenter command.
            LookupControlShowLookupCommandBinder.Bind(m_Presenter.LookupOriginCountryCommand, elcOriginCountry);
            LookupControlShowLookupCommandBinder.Bind(m_Presenter.LookupDestinationCountryCommand, elcDestinationCountry);
            LookupControlShowLookupCommandBinder.Bind(m_Presenter.LookupDispatchCountryCommand, elcDispatchCountry);
        }

        public void UnbindControls()
        {
            // Mirrors OnPresenterSet control by control, so any binding added there needs a
            // matching Unbind here.
            ButtonEditLookupKeyPressCommandBinder.Unbind(bePreference);
            ButtonEditButtonClickedCommandBinder.Unbind(bePreference);

            CommodityCodeLookupKeyPressCommandBinder.Unbind(beCommodityCode);
            ButtonEditButtonClickedCommandBinder.Unbind(beCommodityCode);

            LookupControlShowLookupCommandBinder.Unbind(elcOriginCountry);
            LookupControlShowLookupCommandBinder.Unbind(elcDestinationCountry);
            LookupControlShowLookupCommandBinder.Unbind(elcDispatchCountry);

            // Clears the multiple-result actions installed by the Set...CountryLookupDelegate
            // methods.
            elcDispatchCountry.SetCustomActionForMultipleResults(null);
            elcDestinationCountry.SetCustomActionForMultipleResults(null);
            elcOriginCountry.SetCustomActionForMultipleResults(null);

            // Detaches the binding source before disposing the manager. The field is left null, so
            // later calls that use cbmDeclarationItem throw.
            cbmDeclarationItem.BindingSource = null;
            cbmDeclarationItem.Dispose();
            cbmDeclarationItem = null;
        }
        
        public void SetConsignorPartyControl(Control control)
        {
            eucConsignor.SetHostedControl(control);
        }

        public void SetConsigneePartyControl(Control control)
        {
            eucConsignee.SetHostedControl(control);
        }

        public void SetSupervisingOfficeControl(Control control)
        {
            eucSupervisingOffice.SetHostedControl(control);
        }

        public void ApplyPredictiveTextToCommodityCode(IPredictiveTextProvider commodityCodePredictiveTextProvider)
        {
            commodityCodePredictiveTextProvider.ManageControl(beCommodityCode);
        }

        public void ApplyPredictiveTextToCpcCode(IPredictiveTextProvider cpcCodePredictiveTextProvider)
        {
            cpcCodePredictiveTextProvider.ManageControl(txtCpc);
        }

        public void ApplyPredictiveTextToPreferenceCode(IPredictiveTextProvider preferenceCodePredictiveTextProvider)
        {
            preferenceCodePredictiveTextProvider.ManageControl(bePreference);
        }

        public void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController)
        {
            // The source is attached first, then the descriptors that need the persistence
            // controller are appended. Each call appends six more descriptors.
            cbmDeclarationItem.BindingSource = bindingSource;
            SetupCustomBindings(persistenceController);
        }

        private void SetupCustomBindings(IPersistenceController persistenceController)
        {
            // Property names come from the entity descriptors rather than the string literals the
            // designer uses.
            var propertyDescriptor = EntityPropertyDescriptors.DeclarationItem;

            // The commodity code and CPC use a plain DataConverter, the preference code uses a
            // converter built around the persistence controller, and the three country lookups use
            // an optional DefaultConverter.
            cbmDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(beCommodityCode, typeof(DeclarationItem), propertyDescriptor.TaricCommodityCode.Name, new FensaFen.UI.DataConverter(typeof(DeclarationItem), FensaFen.UI.Editability.Optional)));
            cbmDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(txtCpc, typeof(DeclarationItem), propertyDescriptor.CustomsProcedureCode.Name, new FensaFen.UI.DataConverter(typeof(DeclarationItem), FensaFen.UI.Editability.Optional)));
            cbmDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(bePreference, typeof(DeclarationItem), propertyDescriptor.PreferenceCode.Name, new DataConverters.PreferenceCodeDataConverter(persistenceController)));
            cbmDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(elcOriginCountry, typeof(DeclarationItem), propertyDescriptor.OriginCountry.Name, new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Optional)));
            cbmDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(elcDispatchCountry, typeof(DeclarationItem), propertyDescriptor.DispatchCountry.Name, new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Optional)));
            cbmDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(elcDestinationCountry, typeof(DeclarationItem), propertyDescriptor.DestinationCountry.Name, new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Optional)));
        }

        public void ApplyListBuilder(IListBuilder listBuilder)
        {
            // The designer leaves the ListSource of all three list converters null. The builder is
            // handed the whole binding manager.
            listBuilder.BuildList(cbmDeclarationItem);
        }

        public void SetItemListView(Control control)
        {
            SetPanelChildControl(pnlItems, control);
        }
        
        public void SetTaxLinesView(Control control)
        {
            SetPanelChildControl(pnlTaxLines, control);
        }

        public void SetPreviousDocumentsView(Control control)
        {
            SetPanelChildControl(pnlPreviousDocuments, control);
        }

        public void SetPackagesView(Control control)
        {
            SetPanelChildControl(pnlPackages, control);
        }

        public void SetContainersView(Control control)
        {
            SetPanelChildControl(pnlContainers, control);
        }

        public void SetAdditionalInformationView(Control control)
        {
            SetPanelChildControl(pnlAdditionalInformation, control);
        }

        public void SetProducedDocumentsView(Control control)
        {
            SetPanelChildControl(pnlProducedDocuments, control);
        }

        private static void SetPanelChildControl(Panel hostPanel, Control controlToSet)
        {
            // Removes whatever view the panel held before, so each host shows one child at a time.
            // Controls.Clear detaches the old control but does not dispose it.
            hostPanel.Controls.Clear();
            hostPanel.Controls.Add(controlToSet);
            controlToSet.Dock = DockStyle.Fill;
        }

        public void SetReadOnly(bool readOnly)
        {
            // Starts from this control's own children and recurses through the split container,
            // its panels, the scroll control and the table layout.
            ToggleReadOnly(Controls, readOnly);
        }

        ///<summary>
        /// Walks the tree of child controls looking for specific instances of controls that haev a ReadOnly property of some kind
        ///</summary>
        private void ToggleReadOnly(Control.ControlCollection controls, bool readOnly)
        {
            foreach (Control control in controls)
            {
                // The two unit-of-measure boxes are skipped, so they stay read-only from the
                // designer even when the view is made editable.
                if (control.Name == txtSupplementaryUnitOfMeasure.Name)
                {
                    continue;
                }

                if (control.Name == txtThirdQuantityUnitOfMeasure.Name)
                {
                    continue;
                }

                // The jump box is skipped, so item navigation keeps working in read-only mode.
                if (control.Name == txtJumpToItem.Name)
                {
                    continue;
                }

                // An ItemPrice control gets its own handling, and its children are not walked.
                if (control is ItemPrice)
                {
                    ToggleItemPriceReadOnly(control, readOnly);
                    continue;
                }

                // None of the container checks end in continue, so a control can be recursed into
                // and still reach the type checks below.
                if (control is DevExpress.XtraEditors.SplitContainerControl)
                {
                    ToggleReadOnly(control.Controls, readOnly);
                }

                if (control is DevExpress.XtraEditors.SplitGroupPanel)
                {
                    ToggleReadOnly(control.Controls, readOnly);
                }

                if (control is DevExpress.XtraEditors.XtraScrollableControl)
                {
                    ToggleReadOnly(control.Controls, readOnly);
                }

                // Entity lookups take the flag directly and are not recursed into.
                if (control is EntityLookupControl)
                {
                    ((EntityLookupControl) control).ReadOnly = readOnly;
                    continue;
                }

                if (control is ContainerControl)
                {
                    ToggleReadOnly(((ContainerControl) control).Controls, readOnly);
                }

                // Plain Panel hosts such as pnlTaxLines are neither ContainerControl nor
                // TableLayoutPanel, so this walk does not enter them.
                if (control is TableLayoutPanel)
                {
                    ToggleReadOnly(((TableLayoutPanel)control).Controls, readOnly);
                }

                if (control is DevExpress.XtraEditors.BaseEdit)
                {
                    ((DevExpress.XtraEditors.BaseEdit)control).Properties.ReadOnly = readOnly;
                }

                // Besides the ReadOnly property, the editor buttons are disabled so drop-downs and
                // lookup buttons cannot be used while read-only.
                if (control is DevExpress.XtraEditors.LookUpEdit)
                {
                    foreach (DevExpress.XtraEditors.Controls.EditorButton button in ((DevExpress.XtraEditors.LookUpEdit)control).Properties.Buttons)
                    {
                        button.Enabled = !readOnly;
                    }
                }

                if (control is DevExpress.XtraEditors.ButtonEdit)
                {
                    foreach (DevExpress.XtraEditors.Controls.EditorButton button in ((DevExpress.XtraEditors.ButtonEdit)control).Properties.Buttons)
                    {
                        button.Enabled = !readOnly;
                    }
                }
            }
        }

        private void ToggleItemPriceReadOnly(Control control, bool readOnly)
        {
            ItemPrice itemPrice = (ItemPrice) control;

            itemPrice.txtItemValue.Properties.ReadOnly = readOnly;
            // The currency box is always read-only, whatever the flag. This matches its ReadOnly
            // converter in BindItemPriceControl.
            itemPrice.txtItemCurrency.Properties.ReadOnly = true;
        }

        public void SetItemReadOnly(bool readOnly)
        {
            // Disables the whole field grid rather than setting ReadOnly. The item list and the
            // three expand-up containers sit outside tlpItemPageLayout and stay enabled.
            tlpItemPageLayout.Enabled = !readOnly;
        }

        public void SetCommodityCodeControlRegularExpression(string regularExpression)
        {
            beCommodityCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Replaces the designer's fixed mask with the supplied expression after passing it
            // through RemoveCaratAndDollars.
            beCommodityCode.Properties.Mask.EditMask = Common.RegexLibrary.RemoveCaratAndDollars(regularExpression);
            beCommodityCode.Properties.Mask.ShowPlaceHolders = false;
            beCommodityCode.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        public void SetOriginCountryLookupDelegate(IEntityLookupDelegate lookupDelegate)
        {
          elcOriginCountry.SetCustomActionForMultipleResults(lookupDelegate);
        }

        public void SetDispatchCountryLookupDelegate(IEntityLookupDelegate lookupDelegate)
        {
          elcDispatchCountry.SetCustomActionForMultipleResults(lookupDelegate);
        }

        public void SetDestinationCountryLookupDelegate(IEntityLookupDelegate lookupDelegate)
        {
          elcDestinationCountry.SetCustomActionForMultipleResults(lookupDelegate);
        }
        
        public void BindItemPriceControl(ItemPrice itemPriceUserControl)
        {
            // The item value box is bound to ItemPrice, the same property the designer binds to
            // txtItemPrice. The currency code is read through the nested path on the header,
            // read-only.
            var converter = new FensaFen.UI.NumericRangeConverter(typeof(decimal?), FensaFen.UI.Editability.Optional);
            cbmDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(itemPriceUserControl.txtItemValue, typeof(DeclarationItem), "ItemPrice", converter));
            cbmDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(itemPriceUserControl.txtItemCurrency, typeof(DeclarationItem), "SadHeader.InvoiceAmountCurrency.Code", new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly)));
        }

        /// <summary>
        /// Brute force way of getting the consignor, consignee and supervising control to look nice
        /// </summary>
        private void OnDeclarationItemViewResize(object sender, EventArgs e)
        {
            ResizeEucControls();
        }

        private void ResizeEucControls()
        {
            // The parent is the scroll control. With a width of 980: 980 % 3 = 2, 978 / 3 = 326,
            // minus 3 gives 323 per control.
            int containerWidth = eucConsignee.Parent.Width;
            int controlWidth = ((containerWidth - (containerWidth % 3))/3) - 3 ; //Ensure that an integer width is passed to the method call, then subtract 3 to provide a good gap between controls
            
            eucConsignor.Width = controlWidth;
            eucConsignee.Width = controlWidth;
            eucSupervisingOffice.Width = controlWidth;

            // Continuing the 980 example, the lefts are 2, 328 and 654. Each control ends 3 pixels
            // before the next one starts (325 to 328, 651 to 654).
            eucConsignor.Left = 2;
            eucConsignee.Left = controlWidth + 5;
            eucSupervisingOffice.Left = (controlWidth*2) + 8;
        }

        public void UpdateItemCountText(int current, int itemCount)
        {
            // The flag suppresses the jump handler while the box is filled, so showing the current
            // position does not trigger a jump back to it.
            m_UpdatingItemCount = true;
            txtJumpToItem.EditValue = current.ToString();
            m_UpdatingItemCount = false;

            // The item count goes into the label through a resource format string, replacing the
            // designer's placeholder text.
            lblItemCount.Text = string.Format(Resources.DeclarationItemViewItemCount, itemCount);
        }

        private void OnJumpToItemEditValueChanged(object sender, EventArgs e)
        {
            // Skips programmatic updates and a cleared box. The designer mask allows only one or
            // two digits, so typing "7" jumps to item 7 and clearing the box does nothing.
            if (m_UpdatingItemCount || txtJumpToItem.EditValue == null || (string)txtJumpToItem.EditValue == string.Empty)
                return;

            Presenter.JumpToItem(Convert.ToInt32(txtJumpToItem.EditValue));
        }

        ///<summary>
        /// Can't pass arguments here so this method gets the text of the commodity code control
        /// and fires off the validating event
        ///</summary>
        private void OnCommodityCodeControlValidating(object sender, CancelEventArgs e)
        {
            // The current text is always sent to the presenter. The event's Cancel is never set,
            // so focus is free to leave.
            Presenter.CommodityCodeUpdated(beCommodityCode.Text);
        }

        private void bePreference_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Delete clears the code through the presenter. The key is not marked handled, so
            // the editor still processes it.
            if (e.KeyCode == Keys.Delete)
            {
                //null the preferencecode
                Presenter.ClearPreferenceCode();
            }
        }
    }
}
