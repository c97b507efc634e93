/*
 * Defines an internal factory that returns an IJobOpener for a given linked object.
 */
using CYRETIX.Sequoia.Client.Interface.Job;

namespace CYRETIX.Sequoia.Client.Job.JobOpener
{
    internal interface IOpenJobFactory
    {
        IJobOpener GetJobOpener(object linkedObject);
    }
}
