/*
 * Decodes image bytes into an Image with a one-pixel black border drawn just inside its edges. If
 * decoding or drawing throws, it returns a resource placeholder instead. Streams behind decoded
 * images are held until CloseStreams closes them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;

namespace CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement
{
    public class ThumbnailProvider
    {
        private readonly List<Stream> m_ImageStreams = new List<Stream>();
        
        public System.Drawing.Image GetThumbnailFromBytes(byte[] imageBytes)
        {
            Image img;
            try
            {
                var ms = new MemoryStream(imageBytes, 0, imageBytes.Length);

                // Convert memory stram to image
                img = Image.FromStream(ms, true);
                
                Graphics imgGraphics = Graphics.FromImage(img);
                imgGraphics.DrawRectangle(Pens.Black, 0, 0, img.Width - 1, img.Height - 1);
                // GDI+ needs the source stream open while the image is in use, so the stream is
                // closed only by CloseStreams.
                m_ImageStreams.Add(ms);
            }
            catch(Exception)
            {
                img = Resources.NoThumbnailProvided;
            }
              
            return img;
        }

        public void CloseStreams()
        {
            foreach(var ms in m_ImageStreams)
            {
                ms.Close();
            }
        }
    }

}
