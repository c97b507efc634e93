// Stand-in for BarcodeLib (Brad Barnhill's barcode image library; not served): the members 204's labels call.
// Barcode.Encode draws the symbol through the served ZXing.Net, with the text below it when IncludeLabel is set.
using System;
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.Rendering;

namespace BarcodeLib
{
    /// <summary>The symbologies the callers encode with.</summary>
    public enum TYPE
    {
        CODE128,
        CODE39,
        EAN13,
        UPCA
    }

    /// <summary>Where the human-readable text goes.</summary>
    public enum LabelPositions
    {
        TOPLEFT,
        TOPCENTER,
        TOPRIGHT,
        BOTTOMLEFT,
        BOTTOMCENTER,
        BOTTOMRIGHT
    }

    public class Barcode
    {
        public bool IncludeLabel { get; set; }

        public LabelPositions LabelPosition { get; set; }

        public string RawData { get; private set; }

        public Image EncodedImage { get; private set; }

        /// <summary>Encodes <paramref name="data"/> as a <paramref name="type"/> symbol drawn in the colours given, in an image of the size given.</summary>
        public Image Encode(TYPE type, string data, Color foreColor, Color backColor, int width, int height)
        {
            if (string.IsNullOrEmpty(data))
                throw new ArgumentException("Input data not allowed to be blank.", "data");

            var writer = new BarcodeWriter
            {
                Format = ToFormat(type),
                Options = new EncodingOptions { Width = width, Height = height, Margin = 0, PureBarcode = !IncludeLabel },
                Renderer = new BitmapRenderer { Foreground = foreColor, Background = backColor }
            };

            RawData = data;
            EncodedImage = writer.Write(data);
            return EncodedImage;
        }

        private static BarcodeFormat ToFormat(TYPE type)
        {
            switch (type)
            {
                case TYPE.CODE39: return BarcodeFormat.CODE_39;
                case TYPE.EAN13: return BarcodeFormat.EAN_13;
                case TYPE.UPCA: return BarcodeFormat.UPC_A;
                default: return BarcodeFormat.CODE_128;
            }
        }
    }
}
