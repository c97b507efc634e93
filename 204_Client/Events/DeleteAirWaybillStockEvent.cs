namespace CYRETIX.Sequoia.Client.Transportation.Events
{
    #region Using

    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    #endregion

    /// <summary>
    /// DeleteAirWaybillStockEvent class
    /// </summary>
    internal class DeleteAirWaybillStockEvent : CompositeEvent<IList<IEntityIdentifier>>
    {
    }
}
