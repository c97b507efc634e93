/*
 * Fault with no fields; its type alone signals that linking was refused.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts
{
    [DataContract]
    public class ConsolidationStatusDoesNotAllowLinkingFault
    {
    }
}
