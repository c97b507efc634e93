/*
 * Transhipment details for an arrival incident: a numeric container indicator and identification
 * type, plus an identification number and nationality.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival
{
    public interface ICtcArrivalTranshipment : ISequoiaEntity, IUniqueIdentifier
    {
        int? ContainerIndicator { get; set; }
        int? IdentificationType { get; set; }
        string IdentificationNumber { get; set; }
        string Nationality { get; set; }
    }
}
