using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
  /// <summary>
  /// Defaults Tasks onto jobs.
  /// Looks for existing tasks, if not creates default tasks
  /// </summary>
  internal interface IJobTaskDefaulter
  {
    /// <summary>
    /// Adds tasks.
    /// </summary>
    /// <param name="jobHeader">
    /// The job header.
    /// </param>
    void AddTasks(JobHeader jobHeader);
  }
}
