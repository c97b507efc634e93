/*
 * A named, described template whose content is a whole ICtcArrival.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival
{
    public interface ICtcArrivalTemplate : ISequoiaEntity, IUniqueIdentifier
    {
        string Name { get; set; }
        string Description { get; set; }
        ICtcArrival ArrivalTemplate { get; set; }
    }
}
