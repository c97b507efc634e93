/*
 * Hides or rearranges the controls of a declaration header view depending on the declaration type.
 * HideRedundantControls picks the import or export branch. Each branch then compares the type
 * against DeclarationType instances obtained with the type's own PersistenceManager and calls one
 * per-type method. Those per-type methods combine small helpers that set Visible to false on label
 * and input pairs. For EFD and ESD the table layout is also rebuilt around an AncilliaryCharges
 * user control, which is bound to the view and has its tab order renumbered. All state lives in
 * the view passed in; the class itself holds none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor {

    /// <summary>
    /// The per-type methods are protected virtual and the hide helpers protected, so a subclass can
    /// change which controls a given type hides while reusing the same dispatch.
    /// </summary>
    public class DeclarationHeaderControlsVisibilityController : IHeaderVisibilityControllerBehaviour {

        #region Public methods

        /// <summary>
        /// Views that are not a DeclarationHeaderView are returned unchanged, as are declaration
        /// types that match none of the branches below.
        /// </summary>
        public void HideRedundantControls(IDeclarationHeaderView viewToManage, DeclarationType declarationType) {

            DeclarationHeaderView declarationHeaderToUpdate = viewToManage as DeclarationHeaderView;

            // Should never happen
            if (declarationHeaderToUpdate == null) {
                return;
            }

            // Anything not flagged IsImport goes to the export list, so an unrecognised non-import
            // type ends up as a no-op there.
            if (declarationType.IsImport) {
                RemoveUnusedImportControls(declarationHeaderToUpdate, declarationType);
            } else {
                RemoveUnusedExportControls(declarationHeaderToUpdate, declarationType);
            }
        }
        
        #endregion

        #region Private methods       

        private void RemoveUnusedExportControls(DeclarationHeaderView viewToManage, DeclarationType declarationType) {
            // Each comparison builds the reference type from the same PersistenceManager the
            // incoming type carries; a type matching none of the four branches leaves the view
            // untouched.
            if (declarationType == DeclarationType.EFD(declarationType.PersistenceManager)) {
                RemoveUnusedControlsForEfd(viewToManage);

            } else if (declarationType == DeclarationType.ESD(declarationType.PersistenceManager)) {
                RemoveUnusedControlsForEsd(viewToManage);

            } else if (declarationType == DeclarationType.ELP(declarationType.PersistenceManager)) {
                RemoveUnusedControlsForElp(viewToManage);

            } else if (declarationType == DeclarationType.ESP(declarationType.PersistenceManager)) {
                RemoveUnusedControlsForEsp(viewToManage);
            } 
        }

        private void RemoveUnusedImportControls(DeclarationHeaderView viewToManage, DeclarationType declarationType) {
            if (declarationType == DeclarationType.IFD(declarationType.PersistenceManager)) {
                RemoveUnusedControlsForIfd(viewToManage);

            } else if (declarationType == DeclarationType.ISD(declarationType.PersistenceManager) || declarationType == DeclarationType.EID(declarationType.PersistenceManager)) {
                RemoveUnusedControlsForIsd(viewToManage);

            } else if (declarationType == DeclarationType.ISW(declarationType.PersistenceManager)) {
                RemoveUnusedControlsForIsw(viewToManage);

            } else if (declarationType == DeclarationType.IFW(declarationType.PersistenceManager)) {
                RemoveUnusedControlsForIfw(viewToManage);

            } else if (declarationType == DeclarationType.SFD(declarationType.PersistenceManager)) {
                RemoveUnusedControlsForSfd(viewToManage);
            } 
        }

        #region [ Import Declaration Type specific methods ]

        protected virtual void RemoveUnusedControlsForIfd(DeclarationHeaderView viewToManage) {
            HideAcceptanceTimeControls(viewToManage);
        }

        protected virtual void RemoveUnusedControlsForIsd(DeclarationHeaderView viewToManage) {
            HideTransportIdControls(viewToManage);
            HideMasterUcrControls(viewToManage);
        }

        protected virtual void RemoveUnusedControlsForIsw(DeclarationHeaderView viewToManage) {
            HideTransportIdControls(viewToManage);
            HideMasterUcrControls(viewToManage);
            HideInlandTransportModeControls(viewToManage);
            HideGoodsLocationControls(viewToManage);
        }

        protected virtual void RemoveUnusedControlsForIfw(DeclarationHeaderView viewToManage) {
            HideAcceptanceTimeControls(viewToManage);
            HideTransportIdControls(viewToManage);
            HideInlandTransportModeControls(viewToManage);
            HideGoodsLocationControls(viewToManage);
            HideMasterUcrControls(viewToManage);
        }

        protected virtual void RemoveUnusedControlsForSfd(DeclarationHeaderView viewToManage) {
            HideAcceptanceTimeControls(viewToManage);
            HideBorderTransportModeControls(viewToManage);
            HideDefermentControls(viewToManage);
            HideRegisteredConsigneeControls(viewToManage);
            HideGovernmentContractorControls(viewToManage);
            // Besides hiding the panel, its child controls are removed from it, so they cannot be
            // shown again by toggling visibility alone.
            viewToManage.pnlSupplementaryControls.Controls.Clear();
            viewToManage.pnlSupplementaryControls.Visible = false;
        }

        #endregion

        #region [ Export Declaration Type Specific Methods ]

        /// <summary>
        /// The layout rebuild runs before the hides, so the deferment controls are hidden in their
        /// new, shifted cells. txtInvoiceTotal is hidden here, but its label and currency box stay
        /// in the view; the rebuild has already taken them out of the table.
        /// </summary>
        protected virtual void RemoveUnusedControlsForEfd(DeclarationHeaderView viewToManage) {
            AddAncilliaryChargesControlsForEfdAndEsdDeclarations(viewToManage);
            HideAcceptanceTimeControls(viewToManage);
            HideInvoiceAmountControls(viewToManage);
            HideDefermentControls(viewToManage);
            HideRegisteredConsigneeControls(viewToManage);
            HideGovernmentContractorControls(viewToManage);           
        }

        /// <summary>
        /// ESP hides exactly the same set as ELP below; keep them in step if one changes.
        /// </summary>
        protected virtual void RemoveUnusedControlsForEsp(DeclarationHeaderView viewToManage) {
            HideAcceptanceTimeControls(viewToManage);            
            HideTotalPackagesControls(viewToManage);
            HideTransportIdControls(viewToManage);
            HideInvoiceControls(viewToManage);
            HideInlandTransportModeControls(viewToManage);
            HideDefermentControls(viewToManage);
            HideRegisteredConsigneeControls(viewToManage);
            HideGovernmentContractorControls(viewToManage);
        }

        protected virtual void RemoveUnusedControlsForElp(DeclarationHeaderView viewToManage) {
            HideAcceptanceTimeControls(viewToManage);
            HideTotalPackagesControls(viewToManage);
            HideTransportIdControls(viewToManage);
            HideInvoiceControls(viewToManage);
            HideInlandTransportModeControls(viewToManage);
            HideDefermentControls(viewToManage);
            HideRegisteredConsigneeControls(viewToManage);
            HideGovernmentContractorControls(viewToManage);
        }

        /// <summary>
        /// Unlike EFD, ESD keeps the acceptance time visible but hides transport id and master UCR.
        /// </summary>
        protected virtual void RemoveUnusedControlsForEsd(DeclarationHeaderView viewToManage) {
            AddAncilliaryChargesControlsForEfdAndEsdDeclarations(viewToManage);
            HideTransportIdControls(viewToManage);
            HideInvoiceAmountControls(viewToManage);
            HideDefermentControls(viewToManage);
            HideRegisteredConsigneeControls(viewToManage);
            HideGovernmentContractorControls(viewToManage);
            HideMasterUcrControls(viewToManage);
        }

        #endregion

        #region [ Support and helper methods ]

        protected void HideTotalPackagesControls(DeclarationHeaderView viewToManage) {
            viewToManage.lblTotalPackages.Visible = false;
            viewToManage.txtTotalPackages.Visible = false;
        }

        protected void HideGoodsLocationControls(DeclarationHeaderView viewToManage) {
            viewToManage.lblGoodsLocation.Visible = false;
            viewToManage.txtGoodsLocationCountry.Visible = false;
            viewToManage.beGoodsLocationShed.Visible = false;
            viewToManage.beGoodsLocationPort.Visible = false;
        }

        protected void HideInlandTransportModeControls(DeclarationHeaderView viewToManage) {
            viewToManage.lblInlandTransportMode.Visible = false;
            viewToManage.lueInlandTransportMode.Visible = false;
        }

        protected void HideBorderTransportModeControls(DeclarationHeaderView viewToManage) {
            viewToManage.lblTransportModeAtBorder.Visible = false;
            viewToManage.lueBorderTransportMode.Visible = false;
        }

        protected void HideGovernmentContractorControls(DeclarationHeaderView viewToManage) {
            viewToManage.lblGovernmentContractor.Visible = false;
            viewToManage.txtGovermentContractor.Visible = false;
        }

        protected void HideRegisteredConsigneeControls(DeclarationHeaderView viewToManage) {
            viewToManage.lblRegisteredConsignee.Visible = false;
            viewToManage.txtRegisteredConsignee.Visible = false;
        }
        
        protected void HideDefermentControls(DeclarationHeaderView viewToManage) {
            viewToManage.lblFirstDan.Visible = false;
            viewToManage.lueFirstDan.Visible = false;
            viewToManage.txtDanNumber.Visible = false;
            viewToManage.lblSecondDan.Visible = false;
            viewToManage.txtSecondDan.Visible = false;
            viewToManage.lueSecondDan.Visible = false;
        }

        protected void HideMasterUcrControls(DeclarationHeaderView viewToManage) {
            viewToManage.lblMasterUcr.Visible = false;
            viewToManage.txtMasterUcr.Visible = false;
        }

        protected void HideTransportIdControls(DeclarationHeaderView viewToManage) {
            viewToManage.lblTransportId.Visible = false;
            viewToManage.txtTransportId.Visible = false;
        }

        /// <summary>
        /// The invoice label lblInvoiceTotal is hidden by the currency helper, so hiding only the
        /// amount leaves the label showing.
        /// </summary>
        protected void HideInvoiceControls(DeclarationHeaderView viewToManage) {
            HideInvoiceCurrencyControls(viewToManage);
            HideInvoiceAmountControls(viewToManage);
        }

        protected void HideInvoiceAmountControls(DeclarationHeaderView viewToManage) {
            viewToManage.txtInvoiceTotal.Visible = false;
        }

        protected void HideInvoiceCurrencyControls(DeclarationHeaderView viewToManage) {
            viewToManage.lblInvoiceTotal.Visible = false;
            viewToManage.beInvoiceCurrency.Visible = false;
        }
        
        protected void HideAcceptanceTimeControls(DeclarationHeaderView viewToManage) {
            viewToManage.lblAcceptanceTime.Visible = false;
            viewToManage.dteAcceptance.Visible = false;
        }

        /// <summary>
        /// Frees space in the header table for the AncilliaryCharges control. It records each
        /// listed control's cell, removes it, removes four invoice and net mass controls for good,
        /// and re-adds the recorded controls two rows lower. It then places the new control at row
        /// 8. It expects every named control to be present in tlpDeclarationHeader. A second run on
        /// the same view would not find lblInvoiceTotal there, and First would throw.
        /// </summary>
        private void AddAncilliaryChargesControlsForEfdAndEsdDeclarations(DeclarationHeaderView viewToManage) {

            List<string> controlsToRemoveFromTableLayout = new List<string>();

            // Add controls you want to be removed from the declaration header layout
            controlsToRemoveFromTableLayout.Add("lblTransportModeAtBorder");
            controlsToRemoveFromTableLayout.Add("lueBorderTransportMode");
            controlsToRemoveFromTableLayout.Add("lblInlandTransportMode");
            controlsToRemoveFromTableLayout.Add("lueInlandTransportMode");
            controlsToRemoveFromTableLayout.Add("lblGoodsLocation");
            controlsToRemoveFromTableLayout.Add("txtGoodsLocationCountry");
            controlsToRemoveFromTableLayout.Add("beGoodsLocationPort");
            controlsToRemoveFromTableLayout.Add("beGoodsLocationShed");
            controlsToRemoveFromTableLayout.Add("lblFirstDan");
            controlsToRemoveFromTableLayout.Add("lueFirstDan");
            controlsToRemoveFromTableLayout.Add("txtDanNumber");
            controlsToRemoveFromTableLayout.Add("lblSecondDan");
            controlsToRemoveFromTableLayout.Add("lueSecondDan");
            controlsToRemoveFromTableLayout.Add("txtSecondDan");

            List<ControlWithCellPosition> controlPositions = new List<ControlWithCellPosition>();

            foreach (var controlName in controlsToRemoveFromTableLayout) {
                // Find with true searches nested children as well; First throws
                // InvalidOperationException when no control has that name.
                Control controlToMove = viewToManage.tlpDeclarationHeader.Controls.Find(controlName, true).First();
                // The cell is read before removal because GetPositionFromControl needs the control
                // to still be in the panel.
                TableLayoutPanelCellPosition controlPosition = viewToManage.tlpDeclarationHeader.GetPositionFromControl(controlToMove);
                controlPositions.Add(
                    new ControlWithCellPosition { 
                        Control = controlToMove, Col = controlPosition.Column, Row = controlPosition.Row 
                    }
                );

                // The loop walks the name list rather than the Controls collection, so removing
                // inside it does not disturb the iteration.
                viewToManage.tlpDeclarationHeader.Controls.Remove(controlToMove);
            }

            // The variable names do not match the controls they hold: lblInlandTotal is
            // lblInvoiceTotal and lueInvoiceCurrency is beInvoiceCurrency. These four are removed
            // and never re-added here.
            Control lblInlandTotal = viewToManage.tlpDeclarationHeader.Controls.Find("lblInvoiceTotal", true).First();
            Control lueInvoiceCurrency = viewToManage.tlpDeclarationHeader.Controls.Find("beInvoiceCurrency", true).First();
            Control lblNetMass = viewToManage.tlpDeclarationHeader.Controls.Find("lblNetMass", true).First();
            Control txtNetMass = viewToManage.tlpDeclarationHeader.Controls.Find("txtNetMass", true).First();

            viewToManage.tlpDeclarationHeader.Controls.Remove(lblInlandTotal);
            viewToManage.tlpDeclarationHeader.Controls.Remove(lueInvoiceCurrency);
            viewToManage.tlpDeclarationHeader.Controls.Remove(lblNetMass);
            viewToManage.tlpDeclarationHeader.Controls.Remove(txtNetMass);

            foreach (var control in controlPositions) {
                // Every recorded control keeps its column and drops two rows, for example column
                // 3, row 5 becomes column 3, row 7. The table must have room for the shifted rows.
                viewToManage.tlpDeclarationHeader.Controls.Add(control.Control, control.Col, control.Row + 2);
            }

            // Add AncilliaryCharges usercontrol to the table layout
            AncilliaryCharges ancilliaryChargesUserControl = new AncilliaryCharges();
            // The new control sits at column 0, row 8 and covers 11 columns by 3 rows, so the
            // layout must have at least that many columns and rows from that origin.
            viewToManage.tlpDeclarationHeader.Controls.Add(ancilliaryChargesUserControl, 0, 8);
            viewToManage.tlpDeclarationHeader.SetColumnSpan(ancilliaryChargesUserControl, 11);
            viewToManage.tlpDeclarationHeader.SetRowSpan(ancilliaryChargesUserControl, 3);

            // dock control in grid
            ancilliaryChargesUserControl.Dock = DockStyle.Fill;

            // bind anciliary charges values
            viewToManage.BindAncilliaryChargesControl(ancilliaryChargesUserControl);

            // move control tab order index
            SetAncilliaryChargesAdjustedTabOrder(viewToManage, ancilliaryChargesUserControl);
        }

        /// <summary>
        /// Renumbers tab order after the rebuild, starting from the existing TabIndex of
        /// lblTransportModeAtBorder, which the move keeps. The user control and five of its parts
        /// take consecutive values, then 25 named controls continue the sequence. With a starting
        /// value of 20, the user control gets 20 and AncilliaryChargesValue 25.
        /// lblTransportModeAtBorder then gets 26 and pnlSupplementaryControls 50.
        /// </summary>
        private void SetAncilliaryChargesAdjustedTabOrder(DeclarationHeaderView viewToManage, AncilliaryCharges ancilliaryChargesUserControl) {

            Control lblTransportModeAtBorder = viewToManage.tlpDeclarationHeader.Controls.Find("lblTransportModeAtBorder", true).First();

            int currentTabIndex = lblTransportModeAtBorder.TabIndex;
            // Post-increment assigns the current value and then advances it, so the user control
            // reuses the label's old index.
            ancilliaryChargesUserControl.TabIndex = currentTabIndex++;
            ancilliaryChargesUserControl.InvoiceCurrency.TabIndex = currentTabIndex++;
            ancilliaryChargesUserControl.InvoiceAmountValue.TabIndex = currentTabIndex++;
            ancilliaryChargesUserControl.NetMass.TabIndex = currentTabIndex++;
            ancilliaryChargesUserControl.AncilliaryChargesHelpButton.TabIndex = currentTabIndex++;
            ancilliaryChargesUserControl.AncilliaryChargesValue.TabIndex = currentTabIndex++;

            // The list order is the new tab order; it repeats the moved controls from the layout
            // rebuild and adds the currency, representation, UCR and supplementary controls after
            // them.
            List<String> controlsToMove = new List<string>() 
                { 
                    "lblTransportModeAtBorder", "lueBorderTransportMode", "lblInlandTransportMode", "lueInlandTransportMode",
                    "lblGoodsLocation", "txtGoodsLocationCountry", "beGoodsLocationPort", "beGoodsLocationShed",
                    "lblFirstDan", "lueFirstDan", "txtDanNumber", "lblSecondDan", "lueSecondDan", "txtSecondDan",
                    "lblDeclnCurrency", "tlpRightHandPanel", "txtCurrency", "lblRepresentation", "lueRepresentation",
                    "lblDeclnUcr", "txtDeclnUcr", "txtPartNo", "lblMasterUcr", "txtMasterUcr", "pnlSupplementaryControls"
                };

            foreach (var controlName in controlsToMove) { 
                // This search runs over the whole view rather than just the header table, so names
                // outside tlpDeclarationHeader are found as well. WinForms orders TabIndex only
                // among controls in the same container, so the running count is meaningful per
                // parent.
                Control controlToMove = viewToManage.Controls.Find(controlName, true).First();
                controlToMove.TabIndex = currentTabIndex;
                currentTabIndex++;
            }
        }

        #endregion

        #endregion
        
        /// <summary>
        /// Pairs a removed control with its original table cell so it can be re-added at a computed
        /// offset once all removals are done.
        /// </summary>
        private class ControlWithCellPosition {

            #region Properties

            public Control Control { get; set; }
            public int Row { get; set; }
            public int Col { get; set; }

            #endregion
        }   
    }
}
