namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Common.Validation;
    using Services;

    public interface IJobPagePresenter
    {
        //Title of this feature.
        string Title { get; }
        //Image of this feature.
        Image Icon { get; }
        //Refresh the entire job editor
        Action RefreshJobEditor { get; set; }
        //if the panel needs refreshing when saved.
        Func<bool> SaveJob { get; set; }
        //Query dirty to see if job requires saving.
        bool IsDirty { get; }

        void SetupPage(BindingSource bindingSource, IPersistenceController persistenceController);

        Control GetView();

        void HostClosed();

        void RefreshPage();

        IEnumerable<IFailedValidationResult> Validate();

        bool Save();
    }
}
