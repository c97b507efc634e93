/*
 * Empty data contract without protobuf attributes; its type alone conveys the condition.
 */
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
    [DataContract]
    public class SmtpConfigurationNameMustBeUniqueValidationFault
    {
    }
}
