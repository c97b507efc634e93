/*
 * Holds an optional CFSP start date for declarations, which may be null.
 */
#region

using System;

#endregion

namespace CYRETIX.Sequoia.Composite.WinForms.Services
{
	public interface IDeclarationUserInfo
	{
		DateTime? CfspStartDate { get; set; }
	}
}
