#region Using Statments
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
#endregion

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController
{
	/// <summary>
	/// Implementation of behaviour that takes the entity and calls the BeforeSave, invoking any logic housed within that call.
	/// If the entity is not infact an ICommonEntity breaks out of method call.
	/// </summary>
	public class CallBeforeSavePersistenceBehaviour : IBeforeSaveBehaviour
	{
		#region Implementation of IBeforeSaveBehaviour

		/// <summary>
		/// Implementation of BeforeSave handling of entity object. When an entity goes through the persistence
		/// manager save, the behaviour will attempt to cast its type to ICommonEntity. If not possible, the behaviour
		/// quietly breaks out of the method call. Otherwise it calls the Before Save method of the Entity.
		/// </summary>
		/// <param name="entity"> type of object passed is Entity. The type passed in will automatically be an Entity type.
		/// </param>
		public void BeforeSaveHandler(Entity entity)
		{
			var commonEntity = entity as ICommonEntity;

			//No ICommonEntity impelmentation, break out.
			if (commonEntity == null) return;

			//Entity implements our extension methods for BeforeSave - call method here while user is still in control of the UI
			commonEntity.BeforeSave();
		}

		#endregion
	}
}
