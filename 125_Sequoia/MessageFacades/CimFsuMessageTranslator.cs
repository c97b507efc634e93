/*
 * Copies a freight status update message into an IFreightStatusUpdateDetail. Pieces, weight and
 * update time are parsed from the consignment and interchange header strings. A status code and
 * description then come from a handler that a Unity container resolves by the message's segment
 * type. Message must be set before Translate, which checks its inputs and then runs
 * PopulateFreightStatusUpdate followed by SetDomainValuesFromMessage.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fsu;
using CYRETIX.Sequoia.EdiMessages.Translators.Properties;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    public class CimFsuMessageTranslator : IMessageTranslator
    {
        private const string ContainerName = "MessageFacadeContainer";

        #region Fields (1) 

        private FsuMessage m_Message;

        #endregion Fields 

        #region Properties (1) 

        public IEdiMessage Message
        {
            get { return m_Message; }
            // The as cast stores null for any other message type without throwing, so the type
            // check is left to Translate.
            set { m_Message = value as FsuMessage; }
        }

        #endregion Properties 

        #region Methods (3) 

        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            // Only the first element is used, and the as cast turns an element of another type
            // into null before the null check.
            Guard.Check.ArgumentNotNull(objectsToPopulate[0] as IFreightStatusUpdateDetail, "objectsToPopulate");
            Guard.Check.CorrectMessageType<FsuMessage>(m_Message);
            PopulateFreightStatusUpdate((IFreightStatusUpdateDetail) objectsToPopulate[0]);
        }

        private void PopulateFreightStatusUpdate(IFreightStatusUpdateDetail fsuDetail)
        {
            // Empty strings leave the existing Pieces and Weight untouched, while non-numeric text
            // makes Parse throw.
            if (!string.IsNullOrEmpty(m_Message.ConsignmentDetail.TotalPieces))
                fsuDetail.Pieces = int.Parse(m_Message.ConsignmentDetail.TotalPieces);

            if (!string.IsNullOrEmpty(m_Message.ConsignmentDetail.WeightDetail.Weight))
                fsuDetail.Weight = decimal.Parse(m_Message.ConsignmentDetail.WeightDetail.Weight);

            if (m_Message.Unb != null &&
                !string.IsNullOrEmpty(m_Message.Unb.MessageDate) &&
                !string.IsNullOrEmpty(m_Message.Unb.MessageTime))
            {
                // Date and time are joined into one string and parsed together, so both must be
                // present and the combined text must fit YearMonthDayHourMinute.
                string dateTimeString = m_Message.Unb.MessageDate + m_Message.Unb.MessageTime;

                fsuDetail.UpdateTime = EdiMessageDateTimeConverter.GetDateTime(dateTimeString, DateTimeFormat.YearMonthDayHourMinute);
            }

            SetDomainValuesFromMessage(fsuDetail);
        }

        private void SetDomainValuesFromMessage(IFreightStatusUpdateDetail fsuDetail)
        {
            if (m_Message.SegmentDetail == null)
                return;

            var unityContainer = new UnityContainerFactory().GetContainer(ContainerName);
            // A non-empty segment type with no registered handler ends here with Code and
            // Description unchanged. A null or empty type skips the registration check and goes
            // straight to Resolve with that name.
            if (!string.IsNullOrEmpty(m_Message.SegmentType) && !unityContainer.IsRegistered<FsuStatusDetails.IFsuStatusDetails>(m_Message.SegmentType))
                return;

            var statusDetailsHandler = unityContainer.Resolve<FsuStatusDetails.IFsuStatusDetails>(m_Message.SegmentType);

            var statusDetailsObject = statusDetailsHandler.GetStatusDetailsObject(m_Message.SegmentDetail);

            // A handler that returns no status object also leaves Code and Description as they
            // were.
            if (statusDetailsObject == null) return;

            fsuDetail.Code = statusDetailsObject.Code;
            fsuDetail.Description = statusDetailsObject.Description;
        }

        #endregion Methods 
    }
}
