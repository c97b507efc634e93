/*
 * PetaPoco row class for Sequoia.CdsAdditionalInformation that holds a code and its description.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsAdditionalInformation")]
    [PrimaryKey("Code")]
    internal class CdsAdditionalInformationData : ICdsAdditionalInformationData
    {
        public string Code { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// PetaPoco does not map this property, so it stays 0 after a fetch.
        /// </summary>
        [Ignore]
        public int Order { get; set; }
    }
}
