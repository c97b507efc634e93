/*
 * Holds one grid row: a queue name and the action planned for it, raising PropertyChanged so bound
 * grid cells refresh when either shown value changes. Setting ActionType goes through the
 * DisplayAction setter, so the row's text and its notification always follow the enum.
 */
using System.ComponentModel;

using CYRETIX.Common;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.MessageQueueingTask
{
    public class MessageQueueGridData : INotifyPropertyChanged
    {
        private string m_MessageQueue;
        private string m_DisplayAction;
        private MessageQueueActionType m_ActionType;

        public MessageQueueActionType ActionType
        {
            get => m_ActionType;
            set
            {
                // The field is stored before the switch, so an undefined enum value stays stored
                // even though the setter then throws and DisplayAction keeps its old text.
                m_ActionType = value;

                // No notification is raised for ActionType itself; the DisplayAction setter below
                // raises the only one, naming DisplayAction.
                switch (value)
                {
                    case MessageQueueActionType.None:
                        DisplayAction = "None";
                        break;
                    case MessageQueueActionType.Create:
                        DisplayAction = "Create Queue";
                        break;
                    case MessageQueueActionType.Delete:
                        DisplayAction = "Delete Queue";
                        break;
                    default:
                        throw new System.ArgumentOutOfRangeException(nameof(value));
                }
            }
        }

        public string DisplayAction
        {
            get => m_DisplayAction;
            set
            {
                m_DisplayAction = value;
                RaisePropertyChanged(Utilities.GetMemberName<MessageQueueGridData>(x => x.DisplayAction));
            }
        }

        public string MessageQueue
        {
            get => m_MessageQueue;
            set
            {
                m_MessageQueue = value;
                RaisePropertyChanged(Utilities.GetMemberName<MessageQueueGridData>(x => x.MessageQueue));
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
