/*
 * Has no members, so the type is the whole signal and no counts are attached.
 */
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts
{
    [DataContract]
    public class QuanebexInventoryNumberOfPiecesReceivedExceedsRemainingNumberOfPiecesFault
    {
    }
}
