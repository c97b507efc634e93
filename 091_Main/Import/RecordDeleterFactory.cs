/*
 * Returns a new DeletedByCyretixRecordDeleter on each call; the factory itself keeps no state.
 */
namespace CYRETIX.Sequoia.ReferenceDataDeploy.Import
{
    public class RecordDeleterFactory : IRecordDeleterFactory
    {
        public IRecordDeleter GetRecordDeleter()
        {
            return new DeletedByCyretixRecordDeleter();
        }
    }
}
