/*
 * Records one labelled change in an amendment, holding previous and current values in parallel
 * pairs for each kind: amount, quantity, integer and characters. IsHeader and IsItem are separate
 * booleans, and nothing here stops both or neither from being set.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

    public class GbAmendmentResponse : IGbAmendmentResponse
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string Label { get; set; }
        public float? PreviousAmount { get; set; }
        public float? CurrentAmount { get; set; }
        public float? PreviousQuantity { get; set; }
        public float? CurrentQuantity { get; set; }
        public int? PreviousIntegerValue { get; set; }
        public int? CurrentIntegerValue { get; set; }
        public string PreviousCharacters { get; set; }
        public string CurrentCharacters { get; set; }
        public bool IsHeader { get; set; }
        public bool IsItem { get; set; }
    }
}
