/*
 * Limits the DevExpress picture editor's open-file dialog to image files and leaves every other
 * string at the library default.
 */
namespace CYRETIX.Sequoia.Client.Transportation.DriverEditor
{
    #region Using Directives

    using DevExpress.XtraEditors.Controls;

    #endregion

    /// <summary>
    /// PictureEditLocalizer class
    /// </summary>
    public class PictureEditLocalizer : Localizer
    {
        #region Overriden methods

        /// <summary>
        /// Gets the localized string.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public override string GetLocalizedString(StringId id)
        {
            if (id == StringId.PictureEditOpenFileFilter)
            {
                // The filter text is a display label, a pipe, then semicolon-separated patterns,
                // so only BMP, JPG, GIF and PNG files are listed.
                return "Image Files|*.BMP;*.JPG;*.GIF;*.PNG;";
            }

            // Any other id falls through to the base localizer.
            return base.GetLocalizedString(id);
        }

        #endregion
    }
}
