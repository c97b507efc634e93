/*
 * Passes the Unity container unchanged to DeclarationItemViewEditorSetup and adds no behaviour, so
 * all item-view setup comes from the base class.
 */
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.TemplateEditor
{
    public class TemplateItemViewControlVisibilityController : DeclarationItemViewEditorSetup
    {
        public TemplateItemViewControlVisibilityController(IUnityContainer container)
            : base(container)
        {
        }
    }
}
