/*
 * Flags naming which of the four additional commodity code slots apply, plus the contract for one
 * item's commodity code data with change notification.
 */
using System;

using System.ComponentModel;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsCommodityCode
{
    /// <summary>
    /// Each slot is its own power-of-two bit, so values combine with OR. For example, slots 1 and 3
    /// give 1 | 4 = 5. All is 15 and None is 0.
    /// </summary>
    [Flags]
    public enum AdditionalCommodityCodeIdentifierEnum
    {
        None = 0,
        AdditionalCommodityCode1 = 1,
        AdditionalCommodityCode2 = 2,
        AdditionalCommodityCode3 = 4,
        AdditionalCommodityCode4 = 8,
        All = AdditionalCommodityCode1 | AdditionalCommodityCode2 | AdditionalCommodityCode3 | AdditionalCommodityCode4
    }

    public interface ICommodityCodeItemViewObject : INotifyPropertyChanged
    {
        string CommodityCode { get; set; }
        string FullTaricCommodityCode { get; set; }
        string CommodityAdditionalCode1 { get; set; }
        string CommodityAdditionalCode2 { get; set; }
        string CommodityAdditionalCode3 { get; set; }
        string CommodityAdditionalCode4 { get; set; }
        /// <summary>
        /// Besides the four fixed slot properties, the codes are also exposed as a bindable list,
        /// and any codes beyond those slots are carried as a separate string.
        /// </summary>
        BindingList<CommodityAdditionalCodeViewObject> CommodityAdditionalCodes { get; }
        string ExcessAdditionalCommodityCodes { get; set; }

        void ClearCommodityAdditionalCodes();
    }
}
