#region Using Directives
#endregion

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsReporting
{
	/// <summary>
	///  Local delegate type that represents a type safe command handler expression.
	/// </summary>
	/// <param name="commandExecutionTarget"></param>
	/// <typeparam name="TMessageObject"></typeparam>
	public delegate void CdsReportingHandler<TMessageObject>(
		object commandExecutionTarget,
		TMessageObject messageObject);

}
