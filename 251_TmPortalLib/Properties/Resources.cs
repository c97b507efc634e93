namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.Properties
{
    using System.Drawing;

    /// <summary>
    /// The add-in's texts and images. (Written from its callers: the first commit holds no Resources.resx for this add-in.)
    /// The Filter* values are the query string values of the navigation links ("view://messagereprocess?filter=...").
    /// </summary>
    internal static class Resources
    {
        internal static string MessageReprocess { get { return "Message Reprocess"; } }

        internal static string MessageLog { get { return "Message Log"; } }

        internal static string FolderPath { get { return "Folder Path"; } }

        internal static string Journal { get { return "Journal"; } }

        internal static string MessageTitle { get { return "Message Reprocess"; } }

        internal static string MessageInformation { get { return "The message has been posted for reprocessing."; } }

        internal static string NavLinkAll { get { return "All"; } }

        internal static string NavLinkToday { get { return "Today"; } }

        internal static string NavLinkLastHours { get { return "Last Hours"; } }

        internal static string NavLinkReceived { get { return "Received"; } }

        internal static string NavLinkSent { get { return "Sent"; } }

        internal static string FilterAll { get { return "all"; } }

        internal static string FilterToday { get { return "today"; } }

        internal static string FilterLastHours { get { return "lastHours"; } }

        internal static string FilterReceived { get { return "received"; } }

        internal static string FilterSent { get { return "sent"; } }

        /// <summary>
        /// A 16x16 refresh arrow: an open circle with an arrow head at its end.
        /// </summary>
        internal static Bitmap arrow_refresh
        {
            get
            {
                var bitmap = new Bitmap(16, 16);
                using (var graphics = Graphics.FromImage(bitmap))
                using (var pen = new Pen(Color.SeaGreen, 2))
                {
                    graphics.DrawArc(pen, 2, 2, 11, 11, 30, 300);
                    graphics.FillPolygon(Brushes.SeaGreen, new[] { new Point(9, 0), new Point(15, 4), new Point(9, 8) });
                }

                return bitmap;
            }
        }
    }
}
