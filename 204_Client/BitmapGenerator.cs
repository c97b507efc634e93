namespace CYRETIX.Sequoia.Client.Transportation
{
    using System.Drawing;
    using System.IO;

    /// <summary>
    /// The bitmap generator.
    /// </summary>
    internal class BitmapGenerator
    {
        /// <summary>
        /// The get bitmap from bytes.
        /// </summary>
        /// <param name="content">
        /// The content.
        /// </param>
        /// <param name="widthAndHeight">
        /// The width and height.
        /// </param>
        /// <returns>
        /// The <see cref="Bitmap"/>.
        /// </returns>
        public Bitmap GetBitmapFromBytes(byte[] content, params int[] widthAndHeight)
        {
            if (content == null || content.Length <= 0)
            {
                return null;
            }

            using (var bitmapStream = new MemoryStream(content))
            {
                var bitmap = new System.Drawing.Bitmap(bitmapStream);
                if (widthAndHeight != null && widthAndHeight.Length == 2)
                {
                    return new Bitmap(bitmap, new Size(widthAndHeight[0], widthAndHeight[1]));
                }

                return new Bitmap(bitmap);
            }
        }
    }
}
