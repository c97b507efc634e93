namespace CYRETIX.Sequoia.Client.Transportation.Events
{
    #region Using

    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    #endregion

    /// <summary>
    /// AirWaybillStockDeletedEvent class
    /// </summary>
    public class AirWaybillStockDeletedEvent : CompositeEvent<IList<IEntityIdentifier>>
    {
    }
}
