/*
 * Links one built-up declaration to a list of worksheet row items. Nothing initialises the list,
 * so it is null until a caller assigns it, and the class enforces no relation between the
 * declaration and the items.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Worksheet
{
    public class TransitionalDataDeclarationLink : ITransitionalDataDeclarationLink
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }
        public IGbDeclaration BuiltUpDeclaration { get; set; }
        public IList<IWorksheetRowItem> TransitionalData { get; set; }
    }
}
