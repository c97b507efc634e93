using System;

namespace CYRETIX.Sequoia.Client.Interface.Job
{
    /// <summary>
    /// Provides easy access to <see cref="IJobOpener"/>
    /// </summary>
    public interface IOpenJobProvider
    {
        /// <summary>
        /// Indicates whether the provider can open job linked to <paramref name="linkedObject"/>
        /// </summary>
        /// <param name="linkedObject">Linekdinked object.</param>
        /// <returns><c>true</c> if the provider is able to open job linked to <paramref name="linkedObject"/>; otherwise <c>false</c>.</returns>
        bool CanOpenJob(object linkedObject);

        /// <summary>
        /// Returns  correct <see cref="IJobOpener"/> for type of <paramref name="linkedObject"/> (passed object)
        /// </summary>
        /// <param name="linkedObject">An object linked to a job that should be opened.</param>
        /// <returns>Instance of <see cref="IJobOpener"/></returns>
        /// <exception cref="InvalidOperationException">Thrown when the provider is unable to provide the <see cref="IJobOpener"/>.</exception>
        IJobOpener GetJobOpener(object linkedObject);
    }
}
