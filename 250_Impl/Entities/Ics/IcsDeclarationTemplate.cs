/*
 * Pairs a name and description with a stored declaration so the declaration can be kept and reused
 * as a template.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    public class IcsDeclarationTemplate : Domain.Entities.Ics.IIcsDeclarationTemplate
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        #endregion

        #region IIcsDeclarationTemplate

        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Declaration stores the reference it is given, so changes made through it are seen by any
        /// other holder of that object.
        /// </summary>
        public Domain.Entities.Ics.IIcsDeclaration Declaration { get; set; }

        #endregion
    }
}
