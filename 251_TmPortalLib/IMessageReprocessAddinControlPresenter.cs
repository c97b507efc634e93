/*
 * Members shared by the reprocess control presenters: the WinForms Control to host, an identifier
 * and display name, a filter setter taking an IQueryString, and a queue-name update.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Toolbox.Api;
using CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.Events;


namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin
{
    public interface IMessageReprocessControlPresenter
    {

        #region Properties

        Control View { get;}
        string Identifier { get;}
        string DisplayName { get;}

        #endregion

        #region Methods
      
        void SetFilter(IQueryString queryString);

        void UpdateMessageQueueName();
        #endregion
    }
}
