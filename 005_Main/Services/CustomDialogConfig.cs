using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Defines the settings to be applied when creating a custom dialog.
    /// </summary>
    public class CustomDialogConfig
    {
        /// <summary>
        /// Gets or sets the title of the window. This will be as close as possible to the actual window title.
        /// </summary>
        public string WindowTitle { get; set; }

        /// <summary>
        /// Gets or sets the main heading message. If MainIcon is specified, MainInstruction will be paired with a static
        /// standard sized icon.
        /// </summary>
        public string MainInstruction { get; set; }

        /// <summary>
        /// Gets or sets the secondary message content. If content exceeds available space, it may be clipped.
        /// </summary>
        public string MessageText { get; set; }

        /// <summary>
        /// Gets or sets the footer text. If FooterIcon is specified, a standard OS sized icon will be prefixed to the footer
        /// text.
        /// </summary>
        public string FooterText { get; set; }

        /// <summary>
        /// Gets or sets the expanded info.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            System.DiagnosticIdConstants.FxCopMsDn,
            System.DiagnosticIdConstants.CA2227_collection_properties_should_be_read_only,
            Justification = System.DiagnosticIdConstants.PocoDataTransferObject)]
        public string ExpandedInfo { get; set; }

        /// <summary>
        /// Gets or sets the main icon.
        /// </summary>
        public DialogIcon MainIcon { get; set; }

        /// <summary>
        /// Gets or sets the footer icon.
        /// </summary>
        public DialogIcon FooterIcon { get; set; }

        /// <summary>
        /// Gets or sets the array of <see cref="CustomDialogButton"/>.
        /// </summary>
        public CustomDialogButton[] Buttons { get; set; }

        /// <summary>
        /// Gets or sets a value of whether wpf button to be rendered as command links.
        /// </summary>
        public bool UseCommandButtons { get; set; }

        /// <summary>
        /// Gets or sets which button should have default focus.
        /// </summary>
        public int DefaultButtonId { get; set; }

        /// <summary>
        /// Gets or sets the verification text of the CheckBox. If this value is set to null, the
        /// CheckBox will not be shown.
        /// </summary>
        public string CheckBoxText { get; set; }

        /// <summary>
        /// Gets or sets the initial state of the verification CheckBox.
        /// </summary>
        public bool CheckBoxValue { get; set; }

        /// <summary>
        /// Gets or sets if hyperlink to be enabled.
        /// </summary>
        public bool EnableHyperlink { get; set; }
    }
}
