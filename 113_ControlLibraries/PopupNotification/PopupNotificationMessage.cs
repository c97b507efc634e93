/*
 * Holds one notification's text, level and order, derives the icon index it uses, and defines
 * equality by the text alone. Two messages with the same Message but a different MessageLevel or
 * Order compare equal and hash alike, so collections and lookups treat them as one.
 */
using System;

namespace CYRETIX.Sequoia.Controls.WinForms.PopupNotification
{
    public class PopupNotificationMessage : IEquatable<PopupNotificationMessage>
    {
        public string Message { get; set; }

        public MessageLevel MessageLevel { get; set; }

        public int Order { get; set; }

        /// <summary>
        /// Error maps to 0, Warning to 1 and every other level to 2; the list box reads this index
        /// from its ImageList.
        /// </summary>
        public int IconIndex
        {
            get
            {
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

        #region Public Overrides

        public override bool Equals(object obj)
        {
            if (obj is PopupNotificationMessage)
            {
                return Equals((PopupNotificationMessage)obj);
            }

            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return Message.GetHashCode();
        }

        public bool Equals(PopupNotificationMessage other)
        {
            return Message.Equals(other.Message);
        }

        #endregion
    }
}
