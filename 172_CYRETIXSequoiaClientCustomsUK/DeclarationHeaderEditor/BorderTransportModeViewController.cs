// Written for the build: the helper the declaration header presenter calls when it updates the view mode; no file of the first
// commit holds it. The border transport mode box follows the declaration: it cannot be changed while the declaration is locked.
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor
{
    using CYRETIX.Sequoia.BusinessObjectModel;

    public static class BorderTransportModeViewController
    {
        public static void SetBorderTransportModeReadonly(Declaration declaration, IDeclarationHeaderView view)
        {
            if (declaration == null || view == null)
            {
                return;
            }

            view.SetBorderTransportModeReadOnly(declaration.Locked);
        }
    }
}
