/*
 * Declares the values for a supplementary declaration response text report. Header tax lines and
 * item details are lists of name-to-value rows, and everything else is a settable string.
 * Single-item fields, from ItemNo to Orig, sit beside the ItemDetails list, so one item can be
 * given either way. The contract does not fix which form a consumer reads.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Reporting.Reports.SupplementaryDeclarationResponseTextReport
{
    public interface ISupplementaryDeclarationResponseReportTags
    {
        /// <summary>
        /// Each row maps field names to object values, so a reader must cast them; the whole list
        /// can be replaced through the setter.
        /// </summary>
        IList<IDictionary<string, object>> HeaderTaxlines { get; set; }

        IList<IDictionary<string, object>> ItemDetails { get; set; }

        string ReportTitle { get; set; }

        string Time { get; set; }

        string RepType { get; set; }

        string Date { get; set; }

        string UserRef { get; set; }

        string Ducr { get; set; }

        string DucrPart { get; set; }

        string PageRef { get; set; }

        string EntRef { get; set; }

        string EntType { get; set; }

        string TraderRef { get; set; }

        string EntRte { get; set; }

        /// <summary>
        /// After AirTrptCost, each charge group (Frt, Dis, Ins, Oth, Vat, Inv) is a matching Curr,
        /// Amnt and Rate triple of strings.
        /// </summary>
        string AirTrptCost { get; set; }

        string FrtCurr { get; set; }

        string FrtAmnt { get; set; }

        string FrtRate { get; set; }

        string DisCurr { get; set; }

        string DisAmnt { get; set; }

        string DisRate { get; set; }

        string InsCurr { get; set; }

        string InsAmnt { get; set; }

        string InsRate { get; set; }

        string OthCurr { get; set; }

        string OthAmnt { get; set; }

        string OthRate { get; set; }

        string VatCurr { get; set; }

        string VatAmnt { get; set; }

        string VatRate { get; set; }

        string InvCurr { get; set; }

        string InvAmnt { get; set; }

        string InvRate { get; set; }

        /// <summary>
        /// As single fields, header tax lines get exactly two numbered slots; a third would need
        /// new members, while HeaderTaxlines can hold any number of rows.
        /// </summary>
        string EntTtyCode1 { get; set; }

        string EntTaxRev1 { get; set; }

        string EntMopCode1 { get; set; }

        string EntTtyCode2 { get; set; }

        string EntTaxRev2 { get; set; }

        string EntMopCode2 { get; set; }

        string DefTot { get; set; }

        string ImmTot { get; set; }

        string RevPaybl { get; set; }

        string FirstDan { get; set; }

        string SecondDan { get; set; }

        string ItemNo { get; set; }

        string ItemPrc { get; set; }

        string ItemVatVal { get; set; }

        string ItemCstmsVal { get; set; }

        string ItemLcncVal { get; set; }

        string ItemStatVal { get; set; }
        
        /// <summary>
        /// Item tax lines likewise have only two numbered TtyCode, ItlnChgeTax and MopCode slots.
        /// </summary>
        string TtyCode1 { get; set; }

        string ItlnChgeTax1 { get; set; }

        string MopCode1 { get; set; }
        
        string TtyCode2 { get; set; }

        string ItlnChgeTax2 { get; set; }

        string MopCode2 { get; set; }

        string Cpc { get; set; }

        string Pref { get; set; }

        string Comm { get; set; }

        string Orig { get; set; }
    }
}
