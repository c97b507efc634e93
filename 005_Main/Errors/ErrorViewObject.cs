using System.Collections.Generic;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Interface.Errors
{
    /// <summary>
    /// Used by the ErrorViewModel, to wrap up information to pass to the error view.
    /// </summary>
    public class ErrorViewObject
    {
        public BindingSource ErrorsBindingSource
        {
            get;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorViewObject"/> class.
        /// </summary>
        public ErrorViewObject(IList<ErrorDataObject> errors)
        {
            ErrorsBindingSource = new BindingSource
            {
                DataSource = errors
            };
        }
    }
}
