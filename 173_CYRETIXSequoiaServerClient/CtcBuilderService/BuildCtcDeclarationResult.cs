/*
 * Carries the outcome of building a new CTC declaration: the mapped declaration, which the client
 * sets to null when the server returned none, plus the server's build errors.
 */
namespace CYRETIX.Sequoia.Server.Client.CtcBuilderService
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

    public class BuildCtcDeclarationResult
    {
        public ICtcDeclaration CtcDeclaration { get; set; }
        public IList<string> BuildErrors { get; set; }
    }
}
