/*
 * Declares a grid builder that configures a grid view adapter in Build, exposes that adapter and
 * logs through a settable logger.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    using Microsoft.Practices.Composite.Logging;

    public interface ISequoiaEntityGridBuilder
    {
        ILoggerFacade Logger { get; set; } 

        ISequoiaEntityGridViewAdapter GridViewAdapter { get; }

        void Build(ISequoiaEntityGridViewAdapter gridViewAdapter);
    }
}
