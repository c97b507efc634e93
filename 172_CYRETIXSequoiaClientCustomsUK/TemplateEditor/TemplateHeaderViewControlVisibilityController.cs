/*
 * Hides the header fields that a template of a given declaration type does not use.
 * HideRedundantControls is the entry point: it accepts only a DeclarationHeaderView, splits on
 * import versus export, and then matches the type against specific declaration-type rows to pick
 * one per-type method. Every per-type method hides the declarant UCR, master UCR, trader reference
 * and goods location groups. The export methods also hide extra groups on an ExportHeaderPanelView
 * hosted in the supplementary panel. Nothing here ever sets a control visible again, so anything
 * hidden by an earlier call on the same view stays hidden.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor;
using CYRETIX.Sequoia.Client.Customs.UK.ExportHeaderPanel;

namespace CYRETIX.Sequoia.Client.Customs.UK.TemplateEditor
{
    /// <summary>
    /// Implements IHeaderVisibilityControllerBehaviour. The per-type and per-group methods are
    /// protected, so a derived controller can reuse or recombine them.
    /// </summary>
    public class TemplateHeaderViewControlVisibilityController : IHeaderVisibilityControllerBehaviour
    {
        /// <summary>
        /// Works only through side effects on the view and returns nothing; the caller cannot tell
        /// whether any control was hidden.
        /// </summary>
        public void HideRedundantControls(IDeclarationHeaderView viewToManage, DeclarationType declarationType)
        {
            // For null, or for any other IDeclarationHeaderView implementation, the as-cast yields
            // null and the method returns without hiding anything.
            var view = viewToManage as DeclarationHeaderView;

            if (view == null)
            {
                return;
            }

            // IsImport alone picks the branch, so an import type is only compared against import
            // rows and an export type only against export rows.
            if (declarationType.IsImport)
            {
                RemoveUnusedImportControls(view, declarationType);
            }
            else
            {
                RemoveUnusedExportControls(view, declarationType);
            }
        }

        private void RemoveUnusedExportControls(DeclarationHeaderView viewToManage, DeclarationType declarationType)
        {
            // Each candidate row is fetched through the declaration type's own PersistenceManager
            // before the comparison. An export type matching none of EFD, ESD, ELP or ESP falls
            // through, and every control stays visible.
            if (declarationType == DeclarationTypeDataRow.EFD(declarationType.PersistenceManager))
            {
                 RemoveUnusedControlsForEfd(viewToManage);
                 
            } 
            else if(declarationType == DeclarationTypeDataRow.ESD(declarationType.PersistenceManager))
            {
                RemoveUnusedControlsForEsd(viewToManage);
            } 
            else if (declarationType == DeclarationTypeDataRow.ELP(declarationType.PersistenceManager))
            {
                RemoveUnusedControlsForElp(viewToManage);

            }
            else if (declarationType == DeclarationTypeDataRow.ESP(declarationType.PersistenceManager))
            {
                RemoveUnusedControlsForEsp(viewToManage);
            }
        }


        private void RemoveUnusedImportControls(DeclarationHeaderView viewToManage, DeclarationType declarationType)
        {
            // SFD is tested in this branch, so it is only handled when its type reports IsImport.
            // An import type matching none of the five rows hides nothing.
            if (declarationType == DeclarationTypeDataRow.IFD(declarationType.PersistenceManager))
            {
                RemoveUnusedControlsForIfd(viewToManage);
            }
            else if (declarationType == DeclarationTypeDataRow.ISD(declarationType.PersistenceManager))
            {
                RemoveUnusedControlsForIsd(viewToManage);
            }
            else if (declarationType == DeclarationTypeDataRow.ISW(declarationType.PersistenceManager))
            {
                RemoveUnusedControlsForIsw(viewToManage);
            }
            else if (declarationType == DeclarationTypeDataRow.IFW(declarationType.PersistenceManager))
            {
                RemoveUnusedControlsForIfw(viewToManage);
            }
            else if (declarationType == DeclarationTypeDataRow.SFD(declarationType.PersistenceManager))
            {
                RemoveUnusedControlsForSfd(viewToManage);
            }
        }


        /// <summary>
        /// The export methods share one pattern. The four header groups are always hidden, and
        /// panel groups are hidden only when the supplementary panel holds exactly one control and
        /// that control is an ExportHeaderPanelView. With zero or several controls, or a different
        /// control type, only the header groups are hidden.
        /// </summary>
        protected void RemoveUnusedControlsForEfd(DeclarationHeaderView viewToManage)
        {
            HideDeclarantUcrControls(viewToManage);
            HideMasterUcrControls(viewToManage);
            HideTraderReferenceControls(viewToManage);
            HideGoodsLocationControls(viewToManage);
            if (viewToManage.pnlSupplementaryControls.Controls.Count == 1 &&
                viewToManage.pnlSupplementaryControls.Controls[0] is ExportHeaderPanelView)
            {
                // Controls[0] is recast for each call. The guard above has already proved its
                // type, so every cast is non-null.
                HideSealControls(viewToManage.pnlSupplementaryControls.Controls[0] as ExportHeaderPanelView);
                HideGoodsDepartureDateControls(viewToManage.pnlSupplementaryControls.Controls[0] as ExportHeaderPanelView);
                HideGoodsArrivalInlandControls(viewToManage.pnlSupplementaryControls.Controls[0] as ExportHeaderPanelView);
                HideGoodsDepartureInlandControls(viewToManage.pnlSupplementaryControls.Controls[0] as ExportHeaderPanelView);
            }
        }

        /// <summary>
        /// Hides EFD's four panel groups plus transport id inland.
        /// </summary>
        protected void RemoveUnusedControlsForElp(DeclarationHeaderView viewToManage)
        {
            HideDeclarantUcrControls(viewToManage);
            HideMasterUcrControls(viewToManage);
            HideTraderReferenceControls(viewToManage);
            HideGoodsLocationControls(viewToManage);
            if (viewToManage.pnlSupplementaryControls.Controls.Count == 1 &&
                viewToManage.pnlSupplementaryControls.Controls[0] is ExportHeaderPanelView)
            {
                HideSealControls(viewToManage.pnlSupplementaryControls.Controls[0] as ExportHeaderPanelView);
                HideTransportIdInlandControls(viewToManage.pnlSupplementaryControls.Controls[0] as ExportHeaderPanelView);
                HideGoodsDepartureDateControls(viewToManage.pnlSupplementaryControls.Controls[0] as ExportHeaderPanelView);
                HideGoodsArrivalInlandControls(viewToManage.pnlSupplementaryControls.Controls[0] as ExportHeaderPanelView);
                HideGoodsDepartureInlandControls(viewToManage.pnlSupplementaryControls.Controls[0] as ExportHeaderPanelView);
            }
        }


        /// <summary>
        /// This is the widest export set: EFD's panel groups plus routing, transport id inland and
        /// transport charges method of payment.
        /// </summary>
        protected void RemoveUnusedControlsForEsd(DeclarationHeaderView viewToManage)
        {
            HideDeclarantUcrControls(viewToManage);
            HideMasterUcrControls(viewToManage);
            HideTraderReferenceControls(viewToManage);
            HideGoodsLocationControls(viewToManage);
            if (viewToManage.pnlSupplementaryControls.Controls.Count == 1 &&
                viewToManage.pnlSupplementaryControls.Controls[0] is ExportHeaderPanelView)
            {
                HideSealControls(viewToManage.pnlSupplementaryControls.Controls[0] as ExportHeaderPanelView);
                HideRoutingControls(viewToManage.pnlSupplementaryControls.Controls[0] as ExportHeaderPanelView);
                HideGoodsDepartureDateControls(viewToManage.pnlSupplementaryControls.Controls[0] as ExportHeaderPanelView);
                HideGoodsArrivalInlandControls(viewToManage.pnlSupplementaryControls.Controls[0] as ExportHeaderPanelView);
                HideGoodsDepartureInlandControls(viewToManage.pnlSupplementaryControls.Controls[0] as ExportHeaderPanelView);
                HideTransportIdInlandControls(viewToManage.pnlSupplementaryControls.Controls[0] as ExportHeaderPanelView);
                HideTransportChargesMethodOfPaymentControls(viewToManage.pnlSupplementaryControls.Controls[0] as ExportHeaderPanelView);
            }
            
        }

        /// <summary>
        /// Hides the same panel groups as ELP in a different order. The order has no effect because
        /// each helper only sets Visible to false.
        /// </summary>
        protected void RemoveUnusedControlsForEsp(DeclarationHeaderView viewToManage)
        {
            HideDeclarantUcrControls(viewToManage);
            HideMasterUcrControls(viewToManage);
            HideTraderReferenceControls(viewToManage);
            HideGoodsLocationControls(viewToManage);
            if (viewToManage.pnlSupplementaryControls.Controls.Count == 1 &&
                viewToManage.pnlSupplementaryControls.Controls[0] is ExportHeaderPanelView)
            {
                HideSealControls(viewToManage.pnlSupplementaryControls.Controls[0] as ExportHeaderPanelView);
                HideGoodsDepartureDateControls(viewToManage.pnlSupplementaryControls.Controls[0] as ExportHeaderPanelView);
                HideGoodsArrivalInlandControls(viewToManage.pnlSupplementaryControls.Controls[0] as ExportHeaderPanelView);
                HideGoodsDepartureInlandControls(viewToManage.pnlSupplementaryControls.Controls[0] as ExportHeaderPanelView);
                HideTransportIdInlandControls(viewToManage.pnlSupplementaryControls.Controls[0] as ExportHeaderPanelView);
            }
        }

        /// <summary>
        /// All five import methods are identical. They hide only the four header groups and never
        /// touch the supplementary panel.
        /// </summary>
        protected void RemoveUnusedControlsForIfd(DeclarationHeaderView viewToManage)
        {
            HideDeclarantUcrControls(viewToManage);
            HideMasterUcrControls(viewToManage);
            HideTraderReferenceControls(viewToManage);
            HideGoodsLocationControls(viewToManage);
        }

        protected void RemoveUnusedControlsForIfw(DeclarationHeaderView viewToManage)
        {
            HideDeclarantUcrControls(viewToManage);
            HideMasterUcrControls(viewToManage);
            HideTraderReferenceControls(viewToManage);
            HideGoodsLocationControls(viewToManage);
        }

        protected void RemoveUnusedControlsForIsd(DeclarationHeaderView viewToManage)
        {
            HideDeclarantUcrControls(viewToManage);
            HideMasterUcrControls(viewToManage);
            HideTraderReferenceControls(viewToManage);
            HideGoodsLocationControls(viewToManage);
        }


        protected void RemoveUnusedControlsForIsw(DeclarationHeaderView viewToManage)
        {
            HideDeclarantUcrControls(viewToManage);
            HideMasterUcrControls(viewToManage);
            HideTraderReferenceControls(viewToManage);
            HideGoodsLocationControls(viewToManage);
        }

        protected void RemoveUnusedControlsForSfd(DeclarationHeaderView viewToManage)
        {
            HideDeclarantUcrControls(viewToManage);
            HideMasterUcrControls(viewToManage);
            HideTraderReferenceControls(viewToManage);
            HideGoodsLocationControls(viewToManage);
        }


        /// <summary>
        /// The part number box is hidden together with the declarant UCR label and text box, so it
        /// cannot stay visible on its own.
        /// </summary>
        protected void HideDeclarantUcrControls(DeclarationHeaderView viewToManage)
        {
            viewToManage.lblDeclnUcr.Visible = false;
            viewToManage.txtDeclnUcr.Visible = false;
            viewToManage.txtPartNo.Visible = false;
        }

        /// <summary>
        /// This helper and the header-level helpers below act directly on fields of
        /// DeclarationHeaderView. Calling one twice has no further effect.
        /// </summary>
        protected void HideTraderReferenceControls(DeclarationHeaderView viewToManage)
        {
            viewToManage.lblTraderReference.Visible = false;
            viewToManage.txtTraderReference.Visible = false;
        }

        protected void HideMasterUcrControls(DeclarationHeaderView viewToManage)
        {
            viewToManage.lblMasterUcr.Visible = false;
            viewToManage.txtMasterUcr.Visible = false;
        }

        /// <summary>
        /// The goods location label is hidden together with the country box and both shed and port
        /// editors.
        /// </summary>
        protected void HideGoodsLocationControls(DeclarationHeaderView viewToManage)
        {
            viewToManage.lblGoodsLocation.Visible = false;
            viewToManage.txtGoodsLocationCountry.Visible = false;
            viewToManage.beGoodsLocationShed.Visible = false;
            viewToManage.beGoodsLocationPort.Visible = false;
        }

        /// <summary>
        /// Panel helpers hide either a whole sub-panel, as with seals and routing, or a label with
        /// its editor as a pair. Each one expects a non-null ExportHeaderPanelView, which the
        /// guarded callers supply.
        /// </summary>
        protected void HideSealControls(ExportHeaderPanelView exportHeaderPanelView)
        {
            exportHeaderPanelView.pnlSeals.Visible = false;
        }
        
        protected void HideRoutingControls(ExportHeaderPanelView exportHeaderPanelView)
        {
            exportHeaderPanelView.pnlRouting.Visible = false;
        }

        protected void HideTransportIdInlandControls(ExportHeaderPanelView exportHeaderPanelView)
        {
            exportHeaderPanelView.lblTransportInland.Visible = false;
            exportHeaderPanelView.txtTransportIdInland.Visible = false;
        }

        protected void HideGoodsDepartureInlandControls(ExportHeaderPanelView exportHeaderPanelView)
        {
            exportHeaderPanelView.lblGoodsDepartureInland.Visible = false;
            exportHeaderPanelView.dteGoodsDepartureInland.Visible = false;
        }

        protected void HideGoodsArrivalInlandControls(ExportHeaderPanelView exportHeaderPanelView)
        {
            exportHeaderPanelView.lblGoodsArrivalInland.Visible = false;
            exportHeaderPanelView.dteGoodsArrivalInland.Visible = false;
        }

        protected void HideGoodsDepartureDateControls(ExportHeaderPanelView exportHeaderPanelView)
        {
            exportHeaderPanelView.lblGoodsDepartureDate.Visible = false;
            exportHeaderPanelView.dteGoodsDepartureDate.Visible = false;
        }

        /// <summary>
        /// Hides the transport charges label together with its method-of-payment lookup editor.
        /// Only the ESD method calls this helper.
        /// </summary>
        protected void HideTransportChargesMethodOfPaymentControls(ExportHeaderPanelView exportHeaderPanelView)
        {
            exportHeaderPanelView.lblTransportCharges.Visible = false;
            exportHeaderPanelView.lueTransportChargesMop.Visible = false;
        }
    }
}
