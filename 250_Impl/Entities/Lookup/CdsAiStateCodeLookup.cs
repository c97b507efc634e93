/*
 * Settable-property implementation of ICdsAiStatementCodeLookup holding a code, description and
 * additional details, with no behaviour of its own.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
    using System;
    using Domain.Entities;
    using Domain.Entities.Lookup;

    public class CdsAiStatementCodeLookup : ICdsAiStatementCodeLookup
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public string AdditionalDetails { get; set; }

        /// <summary>
        /// These four booleans are set independently of one another and stay false until assigned.
        /// </summary>
        public bool IsImport { get; set; }

        public bool IsExport { get; set; }

        public bool IsHeader { get; set; }

        public bool IsItem { get; set; }
    }
}
