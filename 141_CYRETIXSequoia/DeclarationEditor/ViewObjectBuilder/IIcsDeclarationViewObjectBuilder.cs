/*
 * Declares a builder that turns a declaration entity into a declaration view object, and a
 * template entity into a template view object.
 */
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ics.TemplateEditor;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjectBuilder
{
    public interface IIcsDeclarationViewObjectBuilder
    {
        IcsDeclarationViewObject BuildViewObject(IIcsDeclaration icsDeclaration);

        IcsDeclarationTemplateViewObject BuildTemplateViewObject(IIcsDeclarationTemplate icsDeclaration);
    }
}
