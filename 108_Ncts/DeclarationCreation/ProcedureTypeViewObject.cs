using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationCreation
{
    /// <summary>
    /// A simple view object to display the type of procedural connected to a Movement.
    /// </summary>
    public class ProcedureTypeViewObject
    {
        /// <summary>
        /// Gets or sets the type of procedure the view object is encapsulating.
        /// </summary>
        /// <value>The type of procedure.</value>
        public ProcedureType ProcedureType { get; set; }

        public ProcedureTypeViewObject(ProcedureType procedureType)
        {
            ProcedureType = procedureType;
        }

        public override string ToString()
        {
            return ProcedureType != null ? ProcedureType.Description : string.Empty;
        }
    }
}
