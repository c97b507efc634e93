/*
 * Maps a declaration type id to its caption text.
 */
using System;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDeclarationCaptionFactory
    {
        string GetCaptionForDeclarationType(Guid declarationTypeId);
    }
}
