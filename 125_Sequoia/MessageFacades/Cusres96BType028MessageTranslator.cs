/*
 * Copies the document number from the BGM segment of a CUSRES 96B type 028 message into the
 * movement reference of each NctsDeclaration passed to Translate. The setter accepts only a
 * non-null Cusres96BMessage, and Translate refuses other subtypes, so both conditions must hold
 * before any declaration changes. Other objects are ignored, and nothing is saved here.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres;
using CYRETIX.Sequoia.EdiMessages.Translators.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    public class Cusres96BType028MessageTranslator : IMessageTranslator
    {
        private Cusres96BMessage m_CusresMessage;

        public IEdiMessage Message
        {
            get { return m_CusresMessage; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                var nativeMessage = value as Cusres96BMessage;
                if (nativeMessage == null)
                    throw new ArgumentException(string.Format(EdiMessageResources.UnsupportedMessageType, value.GetType(), typeof(Cusres96BMessage)));
                m_CusresMessage = nativeMessage;
            }
        }

        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            if (objectsToPopulate == null)
                throw new ArgumentNullException("objectsToPopulate");

            // The subtype check runs before the loop, so a wrong subtype changes no object even
            // when the list holds declarations.
            if (m_CusresMessage.MessageSubType != "028")
                throw new InvalidOperationException(
                    string.Format(
                        Resources.Cusres96BMessageTranslatorXDoesNotHandleMessageTypeY,
                        GetType().FullName,
                        m_CusresMessage.MessageSubType));

            foreach (var objectToPopulate in objectsToPopulate)
            {
                if (objectToPopulate is NctsDeclaration)
                    PopulateNctsDeclaration(objectToPopulate as NctsDeclaration);
            }
        }

        private void PopulateNctsDeclaration(NctsDeclaration nctsDeclaration)
        {
            // Overwrites any existing movement reference, and every declaration in the list
            // receives the same value.
            nctsDeclaration.NctsMovement.MovementReference = m_CusresMessage.BeginningOfMessage.DocumentNumber;
        }
    }
}
