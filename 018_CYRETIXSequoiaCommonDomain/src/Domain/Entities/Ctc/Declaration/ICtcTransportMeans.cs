/*
 * Transport means entity contract; unlike the other identifier fields, the identification type
 * here is a nullable int.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
    public interface ICtcTransportMeans : ISequoiaEntity, IUniqueIdentifier
    {
        int? SequenceNumber { get; set; }
        int? IdentificationType { get; set; }
        string IdentificationNumber { get; set; }
        string Nationality { get; set; }
    }
}
