/*
 * Describes a cue by caption, name, category, icon, display order and UI context URIs, and exposes
 * all registered commands as a single CompositeCommand.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
	public class CueCommand : ICueCommand
	{
		private IList<string> m_UIContextUris = new List<string>();
		private CompositeCommand m_Commands = new CompositeCommand();

		public CueCommand()
		{
		}

		public CueCommand(ICommand command)
		{
			// A null command leaves the composite empty; commands can still be added later through
			// RegisterCommand.
			if (command != null)
			{
				m_Commands.RegisterCommand(command);
			}
		}

		#region ICueCommand Members

		public string CueUri { get; set; }

		public float DisplayOrder { get; set; }

		public string IconUri { get; set; }

		public IList<string> UIContextUris
		{
			get
			{
				if (m_UIContextUris == null)
				{
					// A null list is replaced by an empty array, which has a fixed size, so
					// calling Add on it throws NotSupportedException.
					m_UIContextUris = new string[0];
				}

				return m_UIContextUris;
			}
			set
			{
				m_UIContextUris = value;
			}
		}

		public string Caption { get; set; }

		public string Name { get; set; }

		public string CategoryName { get; set; }

		public ICommand Command
		{
			get { return m_Commands; }
		}

		public bool DisableButtonHotKey { get; set; }

		public void RegisterCommand(ICommand command)
		{
			m_Commands.RegisterCommand(command);
		}

		#endregion
	}
}
