/*
 * Declares the lookup that turns a declaration type id into a view-object builder name string.
 */
using System;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDeclarationViewObjectBuilderNameFactory
    {
        string GetDeclarationViewObjectBuilderNameByType(Guid declarationTypeId); 
    }
}
