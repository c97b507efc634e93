// Written for the build: the ERTS query editor's Properties.ErtsQueryEditorFieldsResources, whose column captions
// ErtsInventoryQueryEditorFilterFields reads and no file of the first commit holds; laid out as Resources.cs beside it, with
// the strings in ErtsQueryEditorFieldsResources.resx.
namespace CYRETIX.Sequoia.Client.Erts.Properties
{
    using System.Globalization;
    using System.Resources;

    internal class ErtsQueryEditorFieldsResources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("CYRETIX.Sequoia.Client.Erts.Properties.ErtsQueryEditorFieldsResources", typeof(ErtsQueryEditorFieldsResources).Assembly);
                }

                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string Code { get { return ResourceManager.GetString("Code", Culture); } }

        internal static string Role { get { return ResourceManager.GetString("Role", Culture); } }

        internal static string StatusDescription { get { return ResourceManager.GetString("StatusDescription", Culture); } }

        internal static string Title { get { return ResourceManager.GetString("Title", Culture); } }
    }
}
