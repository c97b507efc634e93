/*
 * A WinForms user control that implements the message detail view, with its layout built by
 * InitializeComponent in the constructor.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;

namespace CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation
{
	public partial class IcsTemporaryMessageDetailView : UserControl, IIcsMessageDetailView
	{
		public IcsTemporaryMessageDetailView()
		{
			InitializeComponent();
		}

		public void SetDataSource(IIcsMessageSummary dataSource, ISequoiaEntity sequoiaEntity)
		{
			
		}
	}
}
