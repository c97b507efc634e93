/*
 * Declares one amendment line that records previous and current values side by side, with flags
 * marking whether it applies to the header or an item.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IGbAmendmentResponseData
    {
        System.Guid AmendmentResponseId { get; set; }
        string Label { get; set; }
        /// <summary>
        /// Amounts and quantities are doubles here, unlike the decimal amounts on declarations, so
        /// comparing them needs an explicit conversion.
        /// </summary>
        double? PreviousAmount { get; set; }
        double? CurrentAmount { get; set; }
        double? PreviousQuantity { get; set; }
        double? CurrentQuantity { get; set; }
        int? PreviousIntegerValue { get; set; }
        int? CurrentIntegerValue { get; set; }
        string PreviousCharacters { get; set; }
        string CurrentCharacters { get; set; }
        /// <summary>
        /// IsHeader and IsItem are independent bools; the interface does not enforce that exactly
        /// one is set.
        /// </summary>
        bool IsHeader { get; set; }
        bool IsItem { get; set; }
    }
}
