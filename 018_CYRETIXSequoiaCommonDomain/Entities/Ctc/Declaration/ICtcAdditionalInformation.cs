/*
 * A sequenced additional-information entry with a string code and free text.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
    public interface ICtcAdditionalInformation : ISequoiaEntity, IUniqueIdentifier
    {
        int? SequenceNumber { get; set; }
        string Code { get; set; }
        string Text { get; set; }
    }
}
