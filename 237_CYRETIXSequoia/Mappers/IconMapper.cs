namespace CYRETIX.Sequoia.Client.ToastNotifications.Mappers
{
    using System.Drawing;

    using CYRETIX.Sequoia.Common.Domain;

    using global::CYRETIX.Sequoia.Client.ToastNotifications.Properties;

    /// <summary>
    /// Maps <see cref="ToastIconType"/> into <see cref="Image"/>
    /// </summary>
    public static class IconMapper
    {
        /// <summary>
        /// Maps the specified <see cref="ToastIconType"/> into <see cref="Image"/>
        /// </summary>
        /// <param name="iconType">
        /// The IconType to convert <see cref="ToastIconType"/>
        /// </param>
        /// <returns>
        /// Converted Image <see cref="Image"/>
        /// </returns>
        public static Image ToImage(this ToastIconType iconType)
        {
            switch (iconType)
            {
                case ToastIconType.Warning:
                    return Resources.warning;
                case ToastIconType.Error:
                    return Resources.Error;
                default:
                    return Resources.Info;
            }
        }
    }
}
