/*
 * Holds one labelled before-and-after comparison for an amendment, with previous and current slots
 * typed as float?, int? and string.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IGbAmendmentResponse : ISequoiaEntity, IUniqueIdentifier
    {
        string Label { get; set; }
        float? PreviousAmount { get; set; }
        float? CurrentAmount { get; set; }
        float? PreviousQuantity { get; set; }
        float? CurrentQuantity { get; set; }
        int? PreviousIntegerValue { get; set; }
        int? CurrentIntegerValue { get; set; }
        string PreviousCharacters { get; set; }
        string CurrentCharacters { get; set; }
        /// <summary>
        /// IsHeader and IsItem are independent flags; nothing in the interface stops both, or
        /// neither, from being true.
        /// </summary>
        bool IsHeader { get; set; }
        bool IsItem { get; set; }
    }
}
