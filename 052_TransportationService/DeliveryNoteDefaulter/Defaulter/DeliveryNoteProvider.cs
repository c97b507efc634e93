/*
 * Picks the delivery-note defaulter registered in the Unity container under the requested entity's
 * type. It lets that defaulter build the note, then stamps the note with the entity as its parent.
 * A missing registration is logged and yields null instead of an exception.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.TransportationService.DeliveryNoteDefaulter.Interfaces;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.TransportationService.DeliveryNoteDefaulter.Defaulter
{
  public class DeliveryNoteProvider : IDeliveryNoteProvider
  {
    private readonly IUnityContainer m_UnityContainer;

    public DeliveryNoteProvider(IUnityContainer unityContainer)
    {
      m_UnityContainer = unityContainer;
    }

    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    /// <summary>
    /// Returns null when no defaulter is registered for the type or when the defaulter itself
    /// returns null. Only ResolutionFailedException is caught, so anything thrown inside the
    /// defaulter's Create reaches the caller.
    /// </summary>
    public IDeliveryNote Create(IEntityIdentifier entityIdentifier)
    {
      try
      {
        var deliveryNote = m_UnityContainer.Resolve<IDeliveryNoteDefaulter>(entityIdentifier.EntityType).Create(entityIdentifier);
        if (deliveryNote == null)
        { return null; }

        deliveryNote.Parent = entityIdentifier;
        return deliveryNote;
      }
      catch (Microsoft.Practices.Unity.ResolutionFailedException exception)
      {
        Logger.Warn(x => x.Message("Failed to resolve IDeliveryNoteDefaulter with name {0}", entityIdentifier.EntityType).Exception(exception));
        return null;
      }
    }
  }
}
