namespace FensaFen.Common.EntityModel {
  /// <summary>
  /// Result of a <see cref="RepairMethod"/>: how the repair went and a message.
  /// </summary>
  public class RepairResult {
    public RepairResult(RepairResultCode pCode, string pMessage) {
      Code = pCode;
      Message = pMessage;
    }

    public RepairResultCode Code { get; private set; }
    public string Message { get; private set; }
  }
}
