/*
 * Holds the state a message-queue setup view binds to: grid rows, names of queues already on the
 * server, the configured queue list and the server name. Only setting Server raises
 * PropertyChanged, with the property name taken from a lambda.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.MessageQueueingTask
{
	public class MessageQueuingTaskViewObject : INotifyPropertyChanged
	{
		public MessageQueuingTaskViewObject()
		{
			// These BindingList instances report their own additions and removals, so the lists
			// need no PropertyChanged.
			QueuesToDisplay = new BindingList<MessageQueueGridData>();
			ExistingQueues = new BindingList<string>();
		}

		public IList<MessageQueueGridData> QueuesToDisplay { get; private set; }
		private string m_Server;

		public string Server
		{
			get => m_Server;
			set
			{
				m_Server = value;
				RaisePropertyChanged(CYRETIX.Common.Utilities.GetMemberName<MessageQueuingTaskViewObject>(x => x.Server));
			}
		}

		public IList<string> ExistingQueues { get; private set; }
		public MessageQueueInfo QueuesFromConfiguration { get; set; }

		private void RaisePropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
