/*
 * Declares a nominated handling party as a name and place string.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbNominatedHandlingParty : ISequoiaEntity, IUniqueIdentifier
    {
        string Name { get; set; }
        string Place { get; set; }
    }
}
