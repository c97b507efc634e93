/*
 * Callback signature taking one CDS declaration item view object and returning nothing.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    public delegate void DeclarationItemAddedEventArgs(CdsDeclarationItemViewObject itemViewObject);
}
