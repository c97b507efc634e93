/*
 * Builds ordered lists of installer tasks and subtasks by resolving every registered
 * implementation from the IoC container and sorting them.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The <see cref="IInstallTask"/> factory
    /// </summary>
    public class InstallTaskFactory : IInstallTaskFactory
    {
        private readonly IIocContainer m_Container;

        public InstallTaskFactory(IIocContainer container)
        {
            m_Container = container;
        }

        public IList<IInstallTask> GetTasks()
        {
            var tasks = m_Container.ResolveAll<IInstallTask>();
            // Sorts by ascending DisplayOrder; OrderBy is a stable sort, so tasks with equal
            // values keep the order in which the container returned them.
            return tasks.OrderBy(x=>x.DisplayOrder).ToList();
        }

        public IList<IInstallSubTask> GetSubTasks()
        {
            var tasks = m_Container.ResolveAll<IInstallSubTask>();

            // Groups subtasks by their parent's order and then sorts within each group, so (parent
            // 1, order 2) comes before (parent 2, order 1).
            return tasks.OrderBy(x => x.ParentDisplayOrder).ThenBy(x => x.DisplayOrder).ToList();
        }
    }
}
