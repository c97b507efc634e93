/*
 * Links a JobTaskStatus source object to the declaration being populated by setting its
 * Declaration property. Any other source type is ignored, as is a status that IsBusinessObjectNull
 * reports null.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    public class JobTaskStatusDefaulter : IDeclarationDefaulter
    {
        #region IDeclarationDefaulter Members

        public int Priority
        {
            // Returns 70, unlike the 999 of the AI statement and document defaulters.
            get { return 70; }
        }

        public void Populate(Declaration declarationToPopulate, object objectToPopulateFrom)
        {
            if(objectToPopulateFrom is JobTaskStatus)
            {
                JobTaskStatus jobTaskStatus = objectToPopulateFrom as JobTaskStatus;

                // The is test already rules out a plain null, so this guards only against the null
                // business object that IsBusinessObjectNull recognises.
                if(BusinessObjectFunctions.IsBusinessObjectNull(jobTaskStatus))
                {
                    return;
                }

                jobTaskStatus.Declaration = declarationToPopulate;
            }
        }

        #endregion
    }
}
