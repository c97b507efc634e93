/*
 * Contract for deciding whether a command parameter is authorised, with caption, message and
 * instruction texts for a dialog and a settable fallback authorisation function.
 */
#region

using System;
using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.Composite.WinForms.Services
{
	public interface IAuthorisationProvider
	{
		string ActionKey { get; }

		Func<string, bool, bool> DefaultAuthorisation { get; set; }
		IUserInfoService UserInfoService { get; set; }
		IUnityContainer UnityContainer { get; set; }

		string DialogCaption { get; }
		string DialogMessage { get; }
		string DialogInstruction { get; }

		bool IsAuthorised(object commandParameter);
	}
}
