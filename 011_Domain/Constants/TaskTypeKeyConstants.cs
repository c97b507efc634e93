/*
 * Holds the task-type key string that identifies the ICS customs action task type.
 */
namespace CYRETIX.Sequoia.DataProviders.ConsolidationAssociation.PetaPoco.Constants
{
    internal static class TaskTypeKeyConstants
    {
        public const string IcsCustomsActionTaskKey = "consolidationTask://exports.icsCustomsAction";
    }
}
