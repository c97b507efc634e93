/*
 * A sequenced country in the consignment's routing list.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
    public interface ICtcRoutingCountry : ISequoiaEntity, IUniqueIdentifier
    {
        int? SequenceNumber { get; set; }
        string Country { get; set; }
    }
}
