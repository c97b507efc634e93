#region


#endregion

namespace CYRETIX.Sequoia.Composite.WinForms.CommandBinders
{
	/// <summary>
	/// Constants used in command bindings;
	/// </summary>
	internal static class CommandBinderConstants
	{
		public const char DialogPopupCharacter = '?';
	}
}
