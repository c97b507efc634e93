/*
 * Lets an idle-timeout handler choose whether the application ends.
 */
using System;

namespace CYRETIX.Sequoia.Client.Session
{
	public class IdleTimeoutEventArgs : EventArgs
	{
		public bool ShouldTerminate { get; set; }
	}
}
