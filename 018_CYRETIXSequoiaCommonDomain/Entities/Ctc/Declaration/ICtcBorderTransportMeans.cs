/*
 * A sequenced means of transport at the border, with a customs office reference, numeric
 * identification type, identification number, nationality and conveyance reference number.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
    public interface ICtcBorderTransportMeans : ISequoiaEntity, IUniqueIdentifier
    {
        int? SequenceNumber { get; set; }
        string CustomsOfficeReferenceNumber { get; set; }
        int? IdentificationType { get; set; }
        string IdentificationNumber { get; set; }
        string Nationality { get; set; }
        string ConveyanceReferenceNumber { get; set; }
    }
}
