/*
 * Has the same shape as DeclarationAiStatement, a code and its text. Its separate interface keeps
 * report data typed apart from declaration data.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    public class DeclarationReportAiStatement : IDeclarationReportAiStatement
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string Code { get; set; }
        public string Text { get; set; }
    }
}
