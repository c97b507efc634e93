using FensaFen.Verification;

namespace FensaFen.Common.EntityModel {
  /// <summary>
  /// VerifierResult repair delegate.
  /// </summary>
  public delegate RepairResult RepairMethod(VerifierResult pVerifierResult);

  /// <summary>
  /// Indicates information enumeration passed in RepairResult.
  /// </summary>
  public enum RepairResultCode {

    /// <summary>
    /// There were no errors or warnings repairing the VerifierResult.
    /// </summary>
    Ok,
    /// <summary>
    /// Repairing of the VerifierResult is not applicable.
    /// </summary>
    OkNotApplicable,
    /// <summary>
    /// Repaired successfully, but a warning was raised.
    /// </summary>
    OkWarning,
    /// <summary>
    /// There was an error repairing the VerifierResult.
    /// </summary>
    Error,
    /// <summary>
    /// Unable to execute a repair due to missing or bad data, most likely a missing
    /// parameter required for the repair
    /// </summary>
    ErrorInsufficientData,
    /// <summary>
    /// The repair logic either can't find a means of repairing this type of problem or
    /// encountered an exception while trying.
    /// </summary>
    ErrorRepairUnknown,
    /// <summary>
    /// The repair logic doesn't recognize the problem it was asked to repair.
    /// </summary>
    ErrorUnrecognizedProblem
  }
}
