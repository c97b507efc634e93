namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory00A.Ukcinv
{
    using System;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv;

    /// <summary>
    /// Provides a class to populate the type '<see cref="UkcinvCstMessage" />' data during EDI messaging.
    /// </summary>
    public class UkcinvCstPopulator : IMessagePopulator
    {
        #region Methods

        /// <summary>
        /// Populates the message.
        /// </summary>
        /// <param name="ediMessage">The EDI message.</param>
        /// <param name="businessObject">The business object.</param>
        /// <exception cref="System.InvalidOperationException">Property 'businessObject' type was not expected.</exception>
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            Guard.Check.CorrectMessageType<UkcinvCstMessage>(ediMessage);
            Guard.Check.ArgumentNotNull(businessObject, "businessObject");

            if (businessObject is JobHeader)
            {
                ((UkcinvCstMessage)ediMessage).RffMasterUcr.Ucr = (((JobHeader)businessObject).Shipment).MasterUcr;
                return;
            }

            if (businessObject is Shipment)
            {
                ((UkcinvCstMessage)ediMessage).RffMasterUcr.Ucr = ((Shipment)businessObject).MasterUcr;
                return;
            }

            if (businessObject is Consolidation)
            {
                ((UkcinvCstMessage)ediMessage).RffMasterUcr.Ucr = ((Consolidation)businessObject).MasterUcr;
                return;
            }

            throw new InvalidOperationException(string.Format("Property 'businessObject' type {0} was not expected", businessObject.GetType()));
        }

        #endregion
    }
}
