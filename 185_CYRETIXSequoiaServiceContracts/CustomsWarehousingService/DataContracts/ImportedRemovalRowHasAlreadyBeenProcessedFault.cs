namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Fault is returned from the service when a user tries to process an imported removal row which has already been processed.
    /// </summary>
    [DataContract]
    public class ImportedRemovalRowHasAlreadyBeenProcessedFault
    {
    }
}
