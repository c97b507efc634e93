// Written for the build: the snap-in's Properties.Resources (no Resources.resx or Resources.Designer.cs came with the first
// commit); it holds the one image the snap-in reads, ServerExecute.png beside this file, embedded in the assembly.
namespace CYRETIX.Sequoia.MessageProcessingEngine.Mmc.Properties
{
    using System.Drawing;

    internal class Resources
    {
        /// <summary>The node image: a server with a green run arrow.</summary>
        internal static Bitmap ServerExecute
        {
            get
            {
                using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("CYRETIX.Sequoia.MessageProcessingEngine.Mmc.Properties.ServerExecute.png"))
                using (var image = new Bitmap(stream))
                {
                    return new Bitmap(image);
                }
            }
        }
    }
}
