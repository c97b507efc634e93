namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    using System;
    using FensaFen.Persistence;

    /// <summary>
    /// Defines the functionality that a control must expose in order to make use of the generic
    /// show lookup dialog command, provided the host is able to provide the required service.
    /// </summary>
    public interface ILookupDialog
    {
        /// <summary>
        /// Sets the <see cref="FensaFen.Persistence.Entity"/> contents of the hosting lookup dialog, for
        /// subsequent inspection and/or retrieval via an overridden accept results method.
        /// </summary>
        /// <param name="entity"><see cref="FensaFen.Persistence.Entity"/> instance.</param>
        void SetContents(Entity entity);

        /// <summary>
        /// Occurs when <see cref="CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services.ILookupDialogPresenter.InitialiseGrid"/>
        /// has been invoked by the host.
        /// </summary>
        event EventHandler<EventArgs> QueryContent;
    }
}
