/*
 * Declares an internal two-value enum that separates import declarations from export declarations.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.LookupBehaviours
{
    using Common.Domain.Entities.Cds;
    using Common.Domain.Entities.Lookup;
    using Composite.WinForms.Events;

    using ViewObjects;

    internal enum InternalDeclarationType
    {
        Import,
        Export
    }
}
