/*
 * Returns the outcome of building a CDS declaration: the built declaration plus the error messages
 * collected during the build.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CdsDeclarationBuilder
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
    using System;
    using System.Collections.Generic;

    public class BuildCdsDeclarationResponse : IBuildCdsDeclarationResponse
    {
        public Guid Id { get; set; }

        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        public ICdsDeclaration CdsDeclaration { get; set; }

        /// <summary>
        /// Not initialized, so it is null until assigned; callers should check for null as well as
        /// an empty list.
        /// </summary>
        public IList<string> BuildErrors { get; set; }
    }
}
