/*
 * Describes a saved CDS declaration template: a Guid id, an entity identifier, name, type,
 * description, owning account lookup and creator.
 */
namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    using System;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Events;

    public class CdsDeclarationTemplateInformation
    {
        /// <summary>
        /// A plain Guid, held alongside the separate TemplateIdentifier below.
        /// </summary>
        public Guid Id { get; set; }

        public IEntityIdentifier TemplateIdentifier { get; set; }

        public string TemplateName { get; set; }

        public string TemplateType { get; set; }

        public IAccountLookup Account { get; set; }

        public string CreatedBy { get; set; }

        public string TemplateDescription { get; set; }
    }
}
