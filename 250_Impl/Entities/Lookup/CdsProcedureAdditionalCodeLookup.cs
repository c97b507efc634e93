/*
 * Data holder for ICdsProcedureAdditionalCodeLookup in which each Code and Description is stored
 * alongside a ProcedureCode string, with identifier and parent reference.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
    using System;
    using Domain.Entities;
    using Domain.Entities.Lookup;

    public class CdsProcedureAdditionalCodeLookup : ICdsProcedureAdditionalCodeLookup
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string ProcedureCode { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }
    }
}
