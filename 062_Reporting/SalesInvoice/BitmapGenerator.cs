/*
 * Decodes image bytes into a Bitmap, scaled when a size is given; null or empty bytes give null.
 */
using System.Drawing;

namespace CYRETIX.Sequoia.Reporting.Reports.SalesInvoice {
    internal class BitmapGenerator {
        #region Methods

        public Bitmap GetBitmapFromBytes( byte[] content, params int[] widthAndHeight ) {
            if ( content == null || content.Length == 0 ) {
                return null;
            }
            using( var streamImage = new System.IO.MemoryStream( content ) ) {
                var image = new Bitmap( streamImage );
                // Exactly two values mean width then height; otherwise the copy keeps the original
                // size and no longer needs the disposed stream.
                if ( widthAndHeight != null && widthAndHeight.Length == 2) {
                    return new Bitmap( image, new Size( widthAndHeight[ 0 ], widthAndHeight[ 1 ] ) );
                }
                return new Bitmap( image );
            }
        }

        #endregion
    }
}
