/*
 * Fault contract with no data; its type alone reports that a declaration UCR and part combination
 * is already used.
 */
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts
{
    [DataContract]
    public class DeclarationUcrAndPartCombinationAlreadyUsedFault
    {
        public DeclarationUcrAndPartCombinationAlreadyUsedFault() { }
    }
}
