/*
 * Holds the current messages and a filter whose set bits hide levels, and reports changes as
 * batches of shown messages. ShowMessages replaces the whole set: it reports the old shown
 * messages as removed and the new shown ones as added. Changing Filter reports messages of newly
 * hidden levels as removed and messages of newly revealed levels as added. FilteredCount follows
 * the number of shown messages by adding and subtracting each reported batch. The per-level counts
 * are recounted over all messages after each replacement.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Controls.WinForms.Notification
{
    class NotificationMessageCollection : INotificationMessageCollection
    {
        private MessageFilter m_Filter;

        #region Implementation of IEnumerable<NotificationMessage>
        public int ErrorCount { get; private set; }
        public int WarningCount { get; private set; }
        public int InformationCount { get; private set; }
        public int FilteredCount { get; private set; }

        public MessageFilter Filter 
        { 
            get{ return m_Filter; }
            set 
            {
                var originalFilter = m_Filter;
                m_Filter = value;
                NotifyChanges(originalFilter, value);
            }
        }

        /// <summary>
        /// A level is shown when its bit is absent from Filter.
        /// </summary>
        public bool ShowingInformation { get { return !Filter.IsSet(MessageFilter.Information); } }
        public bool ShowingWarning {get { return !Filter.IsSet(MessageFilter.Warning); }}
        public bool ShowingError { get { return !Filter.IsSet(MessageFilter.Error); }}

        private void NotifyChanges(MessageFilter originalFilter, MessageFilter newFilter)
        {
            // Bits set in the new filter but not in the old one are the levels just hidden. For
            // example, going from Warning to Warning|Error gives Error, so error messages are
            // reported as removed. The second mask, bits set in the old filter but not the new, is
            // then empty.
            var newlyFilteredMessages = (MessageFilter) ((~(int) originalFilter) & (int) newFilter);
            // A message matches when its level, taken as an integer, adds no bits outside the
            // mask.
            OnMessagesRemoved(m_Messages.Where(m => ((int)m.MessageLevel | (int)newlyFilteredMessages) == (int)newlyFilteredMessages).ToArray());

            var noLongerFilteredMessages = (MessageFilter)((~(int)newFilter) & (int)originalFilter);
            OnMessagesAdded(m_Messages.Where(m => ((int)m.MessageLevel | (int)noLongerFilteredMessages) == (int)noLongerFilteredMessages).ToArray());
        }

        /// <summary>
        /// Returns true when the message's level is currently shown; it picks which messages go
        /// into the reported batches.
        /// </summary>
        private bool IsFiltered(NotificationMessage message)
        {
            if (ShowingError && message.MessageLevel == MessageLevel.Error)
                return true;
            if (ShowingWarning && message.MessageLevel == MessageLevel.Warning)
                return true;
            return ShowingInformation && message.MessageLevel == MessageLevel.Information;
        }

        private List<NotificationMessage> m_Messages = new List<NotificationMessage>();

        public void ShowMessages(IEnumerable<NotificationMessage> messages)
        {
            // Removing first reports the old shown messages and lowers FilteredCount before the
            // new list is added.
            RemoveMessages(m_Messages.ToArray());
            m_Messages.AddRange(messages);

            UpdateMessageCounts();

            OnMessagesAdded(messages.Where(IsFiltered).ToArray());
        }

        private void RemoveMessages(IEnumerable<NotificationMessage> messages)
        {
            var removedMessages = messages.ToArray();
            // Remove drops the first equal message, and equality compares only the text.
            foreach (var message in removedMessages)
                m_Messages.Remove(message);

            OnMessagesRemoved(removedMessages.Where(IsFiltered).ToArray());
        }

        private void UpdateMessageCounts()
        {
            ErrorCount = m_Messages.Count(m => m.MessageLevel == MessageLevel.Error);
            WarningCount = m_Messages.Count(m => m.MessageLevel == MessageLevel.Warning);
            InformationCount = m_Messages.Count(m => m.MessageLevel == MessageLevel.Information);

            OnMessageCountChanged();
        }

        public IEnumerator<NotificationMessage> GetEnumerator()
        {
            return m_Messages.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        #region Implementation of INotificationMessageCollection
        public event MessagesAddedHandler MessagesAdded;
        public event MessagesRemovedHandler MessagesRemoved;
        public event EventHandler MessageCountChanged;

        protected virtual void OnMessagesAdded(IEnumerable<NotificationMessage> messages)
        {
            // The count is adjusted even for an empty batch, and the event is raised for empty
            // batches too.
            FilteredCount += messages.Count();
            
            if (MessagesAdded != null)
                MessagesAdded(this, messages);
        }

        protected virtual void OnMessagesRemoved(IEnumerable<NotificationMessage> messages)
        {
            FilteredCount -= messages.Count();

            // Unlike additions, removals raise the event only when the batch is non-empty.
            if (MessagesRemoved != null && messages.Count() > 0)
                MessagesRemoved(this, messages);
        }

        protected virtual void OnMessageCountChanged()
        {
            if (MessageCountChanged != null)
                MessageCountChanged(this, EventArgs.Empty);
        }
        #endregion
    }
}
