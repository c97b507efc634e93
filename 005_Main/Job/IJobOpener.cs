using System;

namespace CYRETIX.Sequoia.Client.Interface.Job
{
    /// <summary>
    /// Provides a way for opening a job of a specific type
    /// </summary>
    public interface IJobOpener : IDisposable
    {
        /// <summary>
        /// Opens the job linked to the provided related object
        /// </summary>
        /// <param name="linkedObject">An object linked to opened job (e.g. a shipment).</param>
        void OpenJob(object linkedObject);
    }
}
