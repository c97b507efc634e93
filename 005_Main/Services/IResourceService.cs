/*
 * Looks up resources by URI string as untyped objects, as typed values through Get<T>, or as
 * colors, text, images, bitmaps and icons, with ResourceManager sources registered through
 * RegisterResourceManager.
 */
using System.Drawing;
using System.Resources;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public interface IResourceService
    {
        #region Methods

        object GetObject(string resourceUri);
        T Get<T>(string resourceUri);
        Color GetColor(string resourceUri);
        string GetText(string resourceUri);

        Image GetImage(string resourceUri);
        Bitmap GetBitmap(string resourceUri);
        Icon GetIcon(string resourceUri);

        void RegisterResourceManager(ResourceManager sourceResourceManager);

        #endregion
    }
}
