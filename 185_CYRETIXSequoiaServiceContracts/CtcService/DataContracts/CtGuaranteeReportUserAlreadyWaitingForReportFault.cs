namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Fault generated in the event that a guarantee report request is made by 
    /// a user while another request by the same user is pending
    /// </summary>
    [DataContract]
    public class CtGuaranteeReportUserAlreadyWaitingForReportFault
    {
    }
}
