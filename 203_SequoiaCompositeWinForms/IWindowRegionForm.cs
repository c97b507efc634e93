#region

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace CYRETIX.Sequoia.Composite.WinForms
{
	/// <summary>
	/// Describes an object that represents a window on the client screen.
	/// </summary>
	public interface IWindowRegionForm
	{
		Form Owner { get; set; }
		Control Content { get; set; }
		FormWindowState WindowState { get; set; }
		bool Focused { get; }
		Point DefaultLocation { get; }
		void Show();
		void Close();
		void Activate();
		event EventHandler Activated;
		event EventHandler Deactivate;
		event FormClosingEventHandler FormClosing;
		event EventHandler Closed;
	}
}
