namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
    using global::ProtoBuf;

    /// <summary>
    /// Transport Contract for responding with AI statements from the crm database.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCrmAiStatementsResponse
    {
        /// <summary>
        /// Constructor to initialise collections.
        /// </summary>
        public GetCrmAiStatementsResponse()
        {
            this.AiStatements = new List<CrmAiStatementDto>();
        }

        /// <summary>
        /// Gets or sets the matching Ai Statements.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CrmAiStatementDto> AiStatements { get; set; }
    }
}
