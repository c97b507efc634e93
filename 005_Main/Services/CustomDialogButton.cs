namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Describes a button displayed in a custom dialog.
    /// </summary>
    public class CustomDialogButton
    {
        /// <summary>
        /// Gets or sets the unique Id.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Gets or sets the caption. If null, this is resolved based on Id.
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomDialogButton"/> class.
        /// </summary>
        /// <param name="id">Unique Id.</param>
        /// <param name="caption">Button caption.</param>
        public CustomDialogButton(int id, string caption)
        {
            this.ID = id;
            this.Caption = caption;
        }
    }
}
