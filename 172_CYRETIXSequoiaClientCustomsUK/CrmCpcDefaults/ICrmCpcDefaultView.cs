using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmCpcDefaults
{
    /// <summary>
    /// Interface which defines a view for a CrmCpcDefault entity
    /// </summary>
    public interface ICrmCpcDefaultView : ISynchronizeInvoke
    {
        /// <summary>
        /// Sets the host presenter for the view
        /// </summary>
        ICrmCpcDefaultPresenter Presenter { set; }

        /// <summary>
        /// Validates the view, setting focus to any invalid control if the validation fails
        /// </summary>
        /// <returns>Boolean indicating if the view state is valid or not</returns>
        bool Validate();
    }
}
