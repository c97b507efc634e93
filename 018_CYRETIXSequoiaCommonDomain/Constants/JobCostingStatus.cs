/*
 * Holds identifier strings for the overall job costing state: created, complete awaiting
 * authorisation, or complete.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class JobCostingStatus
    {
        public const string JobCostingComplete = "402E1746-E68B-437F-B3E4-2D178EB56DFD";
        public const string Created = "249DDFD3-10EF-4DE1-967A-6ACEAAB29ADE";
        public const string JobCostingCompleteAwaitingAuthorisation = "BE7CE5B5-D425-4639-BF4D-A57874BA8187";
    }
}
