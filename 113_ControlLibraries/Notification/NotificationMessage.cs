/*
 * A notification made of text, level and order. Equality and hashing use only the text, so two
 * messages with the same text count as equal whatever their level.
 */
using System;

namespace CYRETIX.Sequoia.Controls.WinForms.Notification
{
    public class NotificationMessage : IEquatable<NotificationMessage>
    {
        public string Message { get; set; }
        public MessageLevel MessageLevel { get; set; }
        public int Order { get; set; }

        public int IconIndex
        {
            get
            {
                // The indexes match the first three images in the manager's image list; any level
                // other than error or warning, including information, maps to 2.
                switch (MessageLevel)
                {
                    case MessageLevel.Error:
                        return 0;
                    case MessageLevel.Warning:
                        return 1;
                    default:
                        return 2;
                }
            }
            
        }

        
        #region IEquatable 
        public override bool Equals(object obj)
        {
            if (obj is NotificationMessage)
                return Equals((NotificationMessage)obj);

            // Objects that are not NotificationMessage fall back to reference equality.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return Message.GetHashCode();
        }

        public bool Equals(NotificationMessage other)
        {
            return Message.Equals(other.Message);
        }
        #endregion
    }
}
