namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
    using CYRETIX.Sequoia.Client.Customs.CDS.Behaviours.Declaration;
    using CYRETIX.Sequoia.Common.AopPatterns.TypeSystem.ReflectionHelpers;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Server.Customs.Common.Domain.Entities.Cds;

    public delegate void DeclarationItemAddedEventArgs(CdsDeclarationItemViewObject itemViewObject);
}
