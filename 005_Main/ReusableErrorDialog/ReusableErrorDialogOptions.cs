/*
 * Options for the reusable error dialog: caption, title, dialog size, view name, and a flag to
 * hide the printer button.
 */
using System.Drawing;

namespace CYRETIX.Sequoia.Client.Interface.ReusableErrorDialog
{
    public class ReusableErrorDialogOptions
    {
        public string ErrorCaption
        {
            get; set;
        }

        public string ErrorTitle
        {
            get; set;
        }

        /// <summary>
        /// A bool defaults to false, so this stays false unless a caller sets it.
        /// </summary>
        public bool HidePrinterButton
        {
            get; set;
        }
        
        /// <summary>
        /// Size is a struct, so an unset DialogSize is 0 by 0 rather than null.
        /// </summary>
        public Size DialogSize
        {
            get; set;
        }

        public string ViewName
        {
            get; set;
        }
    }
}
