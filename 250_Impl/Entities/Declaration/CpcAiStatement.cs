/*
 * Links an AI statement code to a CPC code and flags whether the statement is required. Both codes
 * are plain strings, unlike the lookup object that CpcDetail uses for its code.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    public  class CpcAiStatement : ICpcAiStatement
    {        
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }

        public string  AiStatementCode { get; set; }
        public string CpcCode { get; set; }
        public bool IsRequired { get; set; }
    }
}
