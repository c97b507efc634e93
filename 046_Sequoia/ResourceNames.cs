namespace CYRETIX.Sequoia.Client.Core
{
  internal static class ResourceNames
  {
    internal const string ActionBack = "res://actionBack";
    internal const string ActionForward = "res://actionForward";
    internal const string ApplicationEdit = "res://applicationEdit";
    internal const string Delete = "res://delete";
    internal const string ArrowRefresh = "res://arrowrefresh";
    internal const string EntityNameFormat = "res://{0}EntityName";
  }
}
