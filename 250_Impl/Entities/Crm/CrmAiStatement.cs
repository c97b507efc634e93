/*
 * Holds an AI statement entry: a code lookup reference, the statement text, a CPC code and a flag
 * for automatic addition to declarations, all as plain auto-properties.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Crm
{
    public class CrmAiStatement : ICrmAiStatement
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public IAiStatementCodeLookup AiStatementCodeLookup { get; set; }
        public string AiStatementText { get; set; }
        public string CpcCode { get; set; }
        public bool AutomaticAddToDeclaration { get; set; }
    }

}
