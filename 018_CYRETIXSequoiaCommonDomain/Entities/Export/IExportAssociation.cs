/*
 * Links a declaration, identified by its UCR and a part within it, to a MUCR, all held as strings.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Export
{
    public interface IExportAssociation : ISequoiaEntity
    {
        string DeclarationUcr { get; set; }
        string DeclarationUcrPart { get; set; }
        string Mucr { get; set; }
    }
}
