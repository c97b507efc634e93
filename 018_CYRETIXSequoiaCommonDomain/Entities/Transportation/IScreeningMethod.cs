/*
 * A screening method entry that pairs a lookup value with a free-text alternative, plus a sort
 * position.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    public interface IScreeningMethod : ISequoiaEntity, IUniqueIdentifier
    {
        ICsdScreeningMethodLookup ScreeningMethodLookup { get; set; }
        string OtherScreeningMethod { get; set; }
        int DisplayOrder { get; set; }
    }
}
