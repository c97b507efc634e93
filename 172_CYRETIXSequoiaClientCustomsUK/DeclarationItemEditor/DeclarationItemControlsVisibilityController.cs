/*
 * Hides the item-editor controls that a given declaration type does not use. For two export types
 * it also swaps the plain item price text box for an ItemPrice user control. HideRedundantControls
 * is the entry point. It branches on IsImport to an import or export dispatcher. Each dispatcher
 * compares the type with rows that DeclarationTypeDataRow returns for the type's own
 * PersistenceManager, and calls one SetupFor method. Each SetupFor method is a fixed sequence of
 * small Hide helpers that only set Visible to false, and nothing here makes a control visible
 * again. The price swap also renumbers the tab order of a fixed list of controls, found by name.
 */
using System.Linq;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor
{
    /// <summary>
    /// Hides redundant controls in the DeclarationItemView if necessary.
    /// </summary>
    public class DeclarationItemControlsVisibilityController : IItemVisibilityControllerBehaviour
    {
        public void HideRedundantControls(IDeclarationItemView viewToManage, BusinessObjectModel.DeclarationType declarationType)
        {
            // The rules address fields of the concrete DeclarationItemView, so any other
            // IDeclarationItemView implementation is returned from untouched.
            var v = viewToManage as DeclarationItemView;
            if (v == null)
			{
                return;
			}
            // Every type whose IsImport is false takes the export path, whatever its other
            // properties.
            if (declarationType.IsImport)
            {
                RemoveUnusedImportControls(v, declarationType);
            }
            else
            {
                RemoveUnusedExportControls(v, declarationType);
            }
        }

        private void RemoveUnusedImportControls(DeclarationItemView viewToManage, BusinessObjectModel.DeclarationType declarationType)
        {
            // Each comparison uses == against a row fetched through the declaration type's
            // PersistenceManager, and the first match wins. An import type that matches none of
            // the six rows leaves the view unchanged.
            if (declarationType == BusinessObjectModel.DeclarationTypeDataRow.IFD(declarationType.PersistenceManager))
            {
                SetupForIfdDeclaration(viewToManage);
            }
            else if (declarationType == BusinessObjectModel.DeclarationTypeDataRow.EID(declarationType.PersistenceManager))
            {
                // EID reuses the ISD rule set.
                SetupForIsdDeclaration(viewToManage);
            }
            else if (declarationType == BusinessObjectModel.DeclarationTypeDataRow.ISD(declarationType.PersistenceManager))
            {
                SetupForIsdDeclaration(viewToManage);
            }
            else if (declarationType == BusinessObjectModel.DeclarationTypeDataRow.IFW(declarationType.PersistenceManager))
            {
                SetupForIfwDeclaration(viewToManage);
            }
            else if (declarationType == BusinessObjectModel.DeclarationTypeDataRow.ISW(declarationType.PersistenceManager))
            {
                SetupForIswDeclaration(viewToManage);
            }
            else if (declarationType == BusinessObjectModel.DeclarationTypeDataRow.SFD(declarationType.PersistenceManager))
            {
                SetupForSfdDeclaration(viewToManage);
            }
        }

        private void RemoveUnusedExportControls(DeclarationItemView viewToManage, BusinessObjectModel.DeclarationType declarationType)
        {
            // This runs before the type check, so every export type loses the second additional
            // commodity code, including types that match none of the four branches below.
            HideSecondAdditionalCommodityCodeControls(viewToManage);
            if (declarationType == BusinessObjectModel.DeclarationTypeDataRow.EFD(declarationType.PersistenceManager))
            {
                SetupForEfdDeclaration(viewToManage);
            }
            else if (declarationType == BusinessObjectModel.DeclarationTypeDataRow.ESD(declarationType.PersistenceManager))
            {
                SetupForEsdDeclaration(viewToManage);
            }
            else if (declarationType == BusinessObjectModel.DeclarationTypeDataRow.ELP(declarationType.PersistenceManager))
            {
                SetupForElpDeclaration(viewToManage);
            }
            else if (declarationType == BusinessObjectModel.DeclarationTypeDataRow.ESP(declarationType.PersistenceManager))
            {
                SetupForEspDeclaration(viewToManage);
            }
        }

        /// <summary>
        /// EFD keeps the item price, which is then replaced by the ItemPrice control, while
        /// valuation, quota and preference controls are hidden.
        /// </summary>
        private static void SetupForEfdDeclaration(DeclarationItemView viewToManage)
        {
            HideValuationAdjustmentControls(viewToManage);
            HideValuationMethodControls(viewToManage);
            HideQuotaControls(viewToManage);
            HidePreferenceCodeConrols(viewToManage);
            AddItemPriceControlForEfdAndEsdDeclarations(viewToManage);
        }

        /// <summary>
        /// ESD hides the same groups as EFD plus goods description, UN dangerous goods and method
        /// of payment, then does the same price swap.
        /// </summary>
        private static void SetupForEsdDeclaration(DeclarationItemView viewToManage)
        {
            HideValuationMethodControls(viewToManage);
            HideValuationAdjustmentControls(viewToManage);
            HideGoodsDescriptionControls(viewToManage);
            HideQuotaControls(viewToManage);
            HidePreferenceCodeConrols(viewToManage);
            HideUnDangerousGoodsControls(viewToManage);
            HideMethodOfPaymentControls(viewToManage);
            AddItemPriceControlForEfdAndEsdDeclarations(viewToManage);
        }

        /// <summary>
        /// ELP and ESP hide the item price instead of swapping it, and both hide origin and tax
        /// lines. ELP also hides gross mass, which ESP keeps visible.
        /// </summary>
        private static void SetupForElpDeclaration(DeclarationItemView viewToManage)
        {
            HideItemPriceControls(viewToManage);
            HideValuationAdjustmentControls(viewToManage);
            HideValuationMethodControls(viewToManage);
            HideGrossMassControls(viewToManage);
            HideOriginControls(viewToManage);
            HideQuotaControls(viewToManage);
            HidePreferenceCodeConrols(viewToManage);
            HideTaxlinesControls(viewToManage);
        }

        private static void SetupForEspDeclaration(DeclarationItemView viewToManage)
        {
            HideItemPriceControls(viewToManage);
            HideValuationMethodControls(viewToManage);
            HideValuationAdjustmentControls(viewToManage);
            HideOriginControls(viewToManage);
            HideQuotaControls(viewToManage);
            HidePreferenceCodeConrols(viewToManage);
            HideTaxlinesControls(viewToManage);
        }

        /// <summary>
        /// IFD hides the same four groups as the ISD, ISW and IFW rules below, but unlike those
        /// public virtual methods it is private static, so a subclass cannot change it.
        /// </summary>
        private static void SetupForIfdDeclaration(DeclarationItemView viewToManage)
        {
            HideUnDangerousGoodsControls(viewToManage);
            HideDispatchCountryControls(viewToManage);
            HideDestinationCountryControls(viewToManage);
            HideMethodOfPaymentControls(viewToManage);
        }

        /// <summary>
        /// performs the actual rules to remove unused controls for ISD declarations
        /// </summary>
        /// <param name="viewToManage">ItemView</param>
        public virtual void SetupForIsdDeclaration(DeclarationItemView viewToManage)
        {
            HideUnDangerousGoodsControls(viewToManage);
            HideDispatchCountryControls(viewToManage);
            HideDestinationCountryControls(viewToManage);
            HideMethodOfPaymentControls(viewToManage);
        }

        /// <summary>
        /// performs the actual rules to remove unused controls for ISW declarations
        /// </summary>
        /// <param name="viewToManage">ItemView</param>
        public virtual void SetupForIswDeclaration(DeclarationItemView viewToManage)
        {
            HideUnDangerousGoodsControls(viewToManage);
            HideDispatchCountryControls(viewToManage);
            HideDestinationCountryControls(viewToManage);
            HideMethodOfPaymentControls(viewToManage);
        }

        /// <summary>
        /// performs the actual rules to remove unused controls for IFW declarations
        /// </summary>
        /// <param name="viewToManage">ItemView</param>
        public virtual void SetupForIfwDeclaration(DeclarationItemView viewToManage)
        {
            HideUnDangerousGoodsControls(viewToManage);
            HideDispatchCountryControls(viewToManage);
            HideDestinationCountryControls(viewToManage);
            HideMethodOfPaymentControls(viewToManage);
        }
        
        /// <summary>
        /// SFD applies the widest set. Item price, valuation method, goods description and origin
        /// are the only groups handled here that it leaves visible.
        /// </summary>
        public virtual void SetupForSfdDeclaration(DeclarationItemView viewToManage)
        {
            HidePreferenceCodeConrols(viewToManage);
            HideQuotaControls(viewToManage);
            HideUnDangerousGoodsControls(viewToManage);
            HideDispatchCountryControls(viewToManage);
            HideDestinationCountryControls(viewToManage);
            HideFirstAdditionalCommodityCodeControls(viewToManage);
            HideSecondAdditionalCommodityCodeControls(viewToManage);
            HideStatisticalValueControls(viewToManage);
            HideValuationAdjustmentControls(viewToManage);
            HideGrossMassControls(viewToManage);
            HideThirdQuantityControls(viewToManage);
            HideTaxlinesControls(viewToManage);
            HideMethodOfPaymentControls(viewToManage);
        }

        /// <summary>
        /// Each Hide helper only sets Visible to false on a label and its editors, and leaves the
        /// controls in their parent containers.
        /// </summary>
        private static void HideThirdQuantityControls(DeclarationItemView viewToManage)
        {
            viewToManage.lblThirdQuantity.Visible = false;
            viewToManage.txtThirdQuantity.Visible = false;
            viewToManage.txtThirdQuantityUnitOfMeasure.Visible = false;
        }

        private static void HideStatisticalValueControls(DeclarationItemView viewToManage)
        {
            viewToManage.lblStatValue.Visible = false;
            viewToManage.txtStatValue.Visible = false;
        }

        private static void HideFirstAdditionalCommodityCodeControls(DeclarationItemView viewToManage)
        {
            // Only the text box is hidden; no label is touched for either additional commodity
            // code.
            viewToManage.txtFirstAdditionalCommodityCode.Visible = false;
        }

        private static void HideSecondAdditionalCommodityCodeControls(DeclarationItemView viewToManage)
        {
            viewToManage.txtSecondAdditionalCommodityCode.Visible = false;
        }

        private static void HidePreferenceCodeConrols(DeclarationItemView viewToManage)
        {
            viewToManage.lblPreference.Visible = false;
            viewToManage.bePreference.Visible = false;
        }

        private static void HideQuotaControls(DeclarationItemView viewToManage)
        {
            viewToManage.lblQuota.Visible = false;
            viewToManage.txtQuota.Visible = false;
        }

        private static void HideValuationMethodControls(DeclarationItemView viewToManage)
        {
            viewToManage.lblValuationMethod.Visible = false;
            viewToManage.lueValuationMethod.Visible = false;
        }

        private static void HideValuationAdjustmentControls(DeclarationItemView viewToManage)
        {
            viewToManage.lblValuationAdjustment.Visible = false;
            viewToManage.lueValuationAdjustment.Visible = false;
            viewToManage.txtValuationAdjustmentPercent.Visible = false;
        }

        private static void HideItemPriceControls(DeclarationItemView viewToManage)
        {
            viewToManage.lblItemPrice.Visible = false;
            viewToManage.txtItemPrice.Visible = false;
        }

        private static void HideUnDangerousGoodsControls(DeclarationItemView viewToManage)
        {
            viewToManage.lblUnDangerousGoods.Visible = false;
            viewToManage.txtUnDangerousGoods.Visible = false;
        }

        private static void HideGoodsDescriptionControls(DeclarationItemView viewToManage)
        {
            viewToManage.lblGoodsDescription.Visible = false;
            viewToManage.memGoodsDescription.Visible = false;
        }

        private static void HideTaxlinesControls(DeclarationItemView viewToManage)
        {
            // Hiding the panel also hides every tax line control inside it.
            viewToManage.pnlTaxLines.Visible = false;
        }

        private static void HideOriginControls(DeclarationItemView viewToManage)
        {
            viewToManage.lblOrigin.Visible = false;
            viewToManage.elcOriginCountry.Visible = false;
        }

        private static void HideGrossMassControls(DeclarationItemView viewToManage)
        {
            viewToManage.lblGrossMass.Visible = false;
            viewToManage.txtGrossMass.Visible = false;
        }

        private static void HideDestinationCountryControls(DeclarationItemView viewToManage)
        {
            viewToManage.lblDestinationCountry.Visible = false;
            viewToManage.elcDestinationCountry.Visible = false;
        }

        private static void HideDispatchCountryControls(DeclarationItemView viewToManage)
        {
            viewToManage.lblDispatchCountry.Visible = false;
            viewToManage.elcDispatchCountry.Visible = false;
        }

        private static void HideMethodOfPaymentControls(DeclarationItemView viewToManage)
        {
            viewToManage.lblMop.Visible = false;
            viewToManage.lueMop.Visible = false;
        }

        private static void AddItemPriceControlForEfdAndEsdDeclarations(DeclarationItemView viewToManage)
        {
            // The search includes nested children. First throws InvalidOperationException if no
            // control named txtItemPrice is found.
            var txtItemPrice = viewToManage.tlpItemPageLayout.Controls.Find("txtItemPrice", true).First();
            var itemPricePosition = viewToManage.tlpItemPageLayout.GetPositionFromControl(txtItemPrice);
            // The text box is removed before the replacement is added, so its recorded cell is
            // free for the ItemPrice control.
            viewToManage.tlpItemPageLayout.Controls.Remove(txtItemPrice);

            var itemPriceUc = new ItemPrice();
            viewToManage.tlpItemPageLayout.Controls.Add(itemPriceUc, itemPricePosition.Column, itemPricePosition.Row);
            // The control spans three columns from the recorded cell. For example, a text box at
            // column 1, row 4 gives an ItemPrice covering columns 1 to 3 of row 4.
            viewToManage.tlpItemPageLayout.SetColumnSpan(itemPriceUc, 3);
            viewToManage.tlpItemPageLayout.SetRowSpan(itemPriceUc, 1);
            itemPriceUc.Dock = System.Windows.Forms.DockStyle.Fill;
            itemPriceUc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;

            // The as-cast skips the relabelling if the control is not a DevExpress LabelControl,
            // but First still throws if no lblItemPrice exists. HorzAlignment.Far aligns the text
            // to the far edge, next to the price control.
            var itemPriceLabel = viewToManage.tlpItemPageLayout.Controls.Find("lblItemPrice", true).First() as DevExpress.XtraEditors.LabelControl;
            if (itemPriceLabel != null)
            {
                itemPriceLabel.Text = "Item Price:";
                itemPriceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            }

            // Binding happens only after the control is placed in the layout. The tab order is
            // then rebuilt around it.
            viewToManage.BindItemPriceControl(itemPriceUc);
            SetItemPriceAdjustedTabOrder(viewToManage, itemPriceUc);
        }

        private static void SetItemPriceAdjustedTabOrder(DeclarationItemView viewToManage, ItemPrice itemPriceUserControl)
        {
            // Numbering continues from txtCpc. For example, if txtCpc has TabIndex 10, ItemPrice
            // gets 11, its currency box 12 and its value box 13.
            int tabIndex = viewToManage.tlpItemPageLayout.Controls.Find("txtCpc", true).First().TabIndex;
            itemPriceUserControl.TabIndex = ++tabIndex;
            itemPriceUserControl.txtItemCurrency.TabIndex = ++tabIndex;
            itemPriceUserControl.txtItemValue.TabIndex = ++tabIndex;
            // This moves past the value box's index, so in the example the first listed control
            // gets 14.
            ++tabIndex;

            // control names to adjust
            var controlsToAdjust = new System.Collections.Generic.List<string> { "lblNetMass", "lblStatValue", "lblSupplementaryUnits", "lblValuationMethod", "lblValuationAdjustment", "lblDispatchCountry", "lblDestinationCountry", "lblGrossMass", "lblMop", "lblThirdQuantity", "txtNetMass", "txtStatValue", "txtSupplementaryUnits", "txtSupplementaryUnitOfMeasure", "lueValuationMethod", "lueValuationAdjustment", "elcDispatchCountry", "elcDestinationCountry", "txtGrossMass", "lueMop", "txtThirdQuantity", "txtThirdQuantityUnitOfMeasure", "pnlPreviousDocuments", "pnlPackages", "pnlContainers", "pnlAdditionalInformation", "pnlProducedDocuments" };

            // The 27 names are numbered consecutively in list order. In the example, lblNetMass
            // gets 14 and pnlProducedDocuments gets 40. Hidden controls still receive an index.
            foreach (var controlToAdjust in controlsToAdjust)
            {
                // This search runs over the whole view, not only the layout panel, and First
                // throws if any listed name is absent.
                viewToManage.Controls.Find(controlToAdjust, true).First().TabIndex = tabIndex;
                ++tabIndex;
            }
        }


    }
}
