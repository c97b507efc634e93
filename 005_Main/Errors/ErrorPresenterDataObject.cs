using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Interface.Errors
{
    /// <summary>
    /// Used to wrap up information to pass to the error presenter
    /// </summary>
    public class ErrorPresenterDataObject
    {
        /// <summary>
        /// Gets the host view caption (the large title displayed on the tab or window)
        /// </summary>
        public string Caption
        {
            get;
        }

        /// <summary>
        /// Gets or sets the title (i.e. 'Error' or 'Warning') that is displayed underneath the view's main caption title.
        /// </summary>
        public string Title
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the host view description (displayed at the top of the view, below the Primary Instruction)
        /// </summary>
        public string Description
        {
            get; set;
        }

        /// <summary>
        /// The unique identifier of the concept/wizard/etc. that invoked this.  It is used to determine whether an already existing dialog window
        /// should be brought to the front instead of opening a new one.
        /// </summary>
        /// <remarks>If this is null/empty, no deduplication occurs</remarks>
        public string UniqueIdentifier
        {
            get; set;
        }

        public IList<ErrorDataObject> Errors
        {
            get; set;
        }

        /// <summary>
        /// Use the same validation results (but potentially a different caption).
        /// </summary>
        /// <param name="errors"></param>
        /// <param name="caption"></param>
        public ErrorPresenterDataObject(IList<ErrorDataObject> errors, string caption)
        {
            this.Errors = errors;
            Caption = caption;
        }

        public ErrorPresenterDataObject(IList<ErrorDataObject> errors, string caption, string uniqueIdentifier)
        {
            this.Errors = errors;
            Caption = caption;
            UniqueIdentifier = uniqueIdentifier;
        }

        public ErrorPresenterDataObject(IList<ErrorDataObject> errors, string caption, string title, string description)
        {
            this.Errors = errors;
            Caption = caption;
            Title = title;
            Description = description;
        }

        public ErrorPresenterDataObject(IList<ErrorDataObject> errors, string caption, string title, string description, string uniqueIdentifier)
        {
            this.Errors = errors;
            Caption = caption;
            Title = title;
            Description = description;
            UniqueIdentifier = uniqueIdentifier;
        }
    }
}
