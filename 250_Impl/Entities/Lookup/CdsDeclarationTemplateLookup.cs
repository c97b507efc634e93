/*
 * Data holder for ICdsDeclarationTemplateLookup describing a template by type, name, description,
 * account name and creator, plus an item count.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
    using System;
    using Domain.Entities;
    using Domain.Entities.Lookup;

    public class CdsDeclarationTemplateLookup : ICdsDeclarationTemplateLookup
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string TemplateType { get; set; }

        public string TemplateName { get; set; }

        public string Description { get; set; }

        public string AccountName { get; set; }

        public string CreatedBy { get; set; }

        /// <summary>
        /// Plain int with no range check; it reads zero until assigned.
        /// </summary>
        public int NumberOfItems { get; set; }
    }
}
