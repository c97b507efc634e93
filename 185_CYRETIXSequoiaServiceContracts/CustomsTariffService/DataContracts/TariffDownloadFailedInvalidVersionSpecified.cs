using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    /// <summary>
    /// Custom exception used for validation nothing much due to a marker exception
    /// </summary>
    [DataContract]
    public class TariffDownloadFailedInvalidVersionSpecified
    {
    }
}
