/*
 * Holds the current popup messages, counts them per level, and uses a MessageFilter whose set
 * flags hide a level to decide which messages are visible. Listeners learn of visibility changes
 * through MessagesAdded and MessagesRemoved. ShowMessages replaces the whole set, and assigning
 * Filter reports the messages that became hidden or shown. FilteredCount is a running total of the
 * messages passed to those two events, so it tracks how many are visible.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Controls.WinForms.PopupNotification
{
    internal class PopupNotificationMessageCollection : IPopupNotificationMessageCollection
    {
        private MessageFilter m_Filter;

        public int ErrorCount { get; private set; }
        public int WarningCount { get; private set; }
        public int InformationCount { get; private set; }
        public int FilteredCount { get; private set; }

        public MessageFilter Filter
        {
            get { return m_Filter; }
            set
            {
                MessageFilter originalFilter = m_Filter;
                m_Filter = value;
                NotifyChanges(originalFilter, value);
            }
        }

        public bool ShowingInformation { get { return !Filter.IsSet(MessageFilter.Information); } }
        public bool ShowingWarning { get { return !Filter.IsSet(MessageFilter.Warning); } }
        public bool ShowingError { get { return !Filter.IsSet(MessageFilter.Error); } }

        private void NotifyChanges(MessageFilter originalFilter, MessageFilter newFilter)
        {
            // Filter out messages now
            MessageFilter nowFilteredFilter = (MessageFilter)(~originalFilter & newFilter);
            // Bits set in the new filter but not in the old one mark levels that were just hidden.
            // Example: old Warning, new Warning|Error leaves Error, so error messages go out in a
            // removal event. A message matches when all of its level's int bits lie within the
            // mask.
            OnMessagesRemoved(m_Messages.Where(m => ((int)m.MessageLevel | (int)nowFilteredFilter) == (int)nowFilteredFilter).ToArray());

            // Filter in messages now
            MessageFilter noLongerFilteredFilter = (MessageFilter)(~newFilter & originalFilter);
            // The reverse mask, the bits dropped from the filter, selects levels that were just
            // made visible.
            OnMessagesAdded(m_Messages.Where(m => ((int)m.MessageLevel | (int)noLongerFilteredFilter) == (int)noLongerFilteredFilter).ToArray());
        }

        /// <summary>
        /// Returns true for a message whose level is shown under the current Filter; only such
        /// messages are reported by the events.
        /// </summary>
        private bool IsFiltered(PopupNotificationMessage message)
        {
            return (ShowingError && message.MessageLevel == MessageLevel.Error)
                || (ShowingWarning && message.MessageLevel == MessageLevel.Warning)
                || (ShowingInformation && message.MessageLevel == MessageLevel.Information);
        }

        public void ShowMessages(IEnumerable<PopupNotificationMessage> messages)
        {
            // Existing messages are dropped first, so the visible ones are reported as removed
            // before the new set is reported as added. Counts are refreshed in between.
            RemoveMessages(m_Messages.ToArray());
            m_Messages.AddRange(messages);
            UpdateMessageCounts();
            OnMessagesAdded(messages.Where(IsFiltered).ToArray());
        }

        private void RemoveMessages(IEnumerable<PopupNotificationMessage> messages)
        {
            // The input is copied to an array before the loop, since the caller may pass a query
            // over m_Messages itself, which Remove then changes.
            PopupNotificationMessage[] messagesToRemove = messages.ToArray();
            foreach (PopupNotificationMessage message in messagesToRemove)
            {
                m_Messages.Remove(message);
            }

            OnMessagesRemoved(messagesToRemove.Where(IsFiltered).ToArray());
        }

        private void UpdateMessageCounts()
        {
            ErrorCount = m_Messages.Count(m => m.MessageLevel == MessageLevel.Error);
            WarningCount = m_Messages.Count(m => m.MessageLevel == MessageLevel.Warning);
            InformationCount = m_Messages.Count(m => m.MessageLevel == MessageLevel.Information);
            OnMessageCountChanged();
        }

        private readonly List<PopupNotificationMessage> m_Messages = new List<PopupNotificationMessage>();
        public IEnumerator<PopupNotificationMessage> GetEnumerator()
        {
            return m_Messages.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public event MessagesAddedHandler MessagesAdded;

        protected virtual void OnMessagesAdded(IEnumerable<PopupNotificationMessage> messages)
        {
            // Added events fire even for an empty array, while removal events are skipped when
            // empty. FilteredCount moves by the array's size in both cases.
            FilteredCount += messages.Count();

            if (MessagesAdded != null)
                MessagesAdded(this, messages);
        }

        public event MessagesRemovedHandler MessagesRemoved;

        protected virtual void OnMessagesRemoved(IEnumerable<PopupNotificationMessage> messages)
        {
            FilteredCount -= messages.Count();

            if (MessagesRemoved != null && messages.Count() > 0)
                MessagesRemoved(this, messages);
        }

        public event EventHandler MessageCountChanged;

        protected virtual void OnMessageCountChanged()
        {
            if (MessageCountChanged != null)
                MessageCountChanged(this, EventArgs.Empty);
        }
    }

    internal static class MessageFilterExtensions
    {
        public static bool IsSet(this MessageFilter source, MessageFilter test)
        {
            // True only when every bit of test is present in source, so a test value of zero
            // always counts as set.
            return (source & test) == test;
        }
    }
}
