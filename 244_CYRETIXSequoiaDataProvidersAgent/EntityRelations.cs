/*
 * Declares an empty serializable EntityRelations class with a fixed COM GUID. Its static
 * constructor and Initialize method have no body, so calling Initialize has no effect.
 */
namespace CYRETIX.Sequoia.DataProviders.AgentInventory.DevForce
{
	using System;
	#pragma warning disable 0169 // Suppress unused private member warning
	[Serializable, System.Runtime.InteropServices.GuidAttribute("36fa22d0-21ee-478d-a9fe-37b9ccf8952a")]
	public class EntityRelations
	{

        #region Consumer Methods (only called by businessObjects, not persisted)

        #region Initialization Methods

        #region Entity Initialization and Assoc methods

        static EntityRelations()
        {
        }

        public static void Initialize()
        {
        }

        #endregion

        #endregion

        #endregion        
    }
}
