using FensaFen.Persistence;

namespace FensaFen.Common.EntityModel
{
  /// <summary>
  /// The outcome of <see cref="CommonEntity.Validate(CommonValidationContext)"/>: valid, or the entity, the reason and
  /// the kind of error (one of <see cref="CommonEntity.ValidationErrorType"/>).
  /// </summary>
  public class CommonValidationInfo : EntityValidationInfo
  {
    /// <summary>The outcome of a validation that found nothing wrong.</summary>
    public static readonly CommonValidationInfo Valid = new CommonValidationInfo(null, true, string.Empty, null);

    /// <summary>A failed validation of an error type other than the named ones.</summary>
    public CommonValidationInfo(Entity pEntity, string pMessage)
      : this(pEntity, pMessage, CommonEntity.ValidationErrorType.Other)
    {
    }

    /// <summary>A failed validation.</summary>
    public CommonValidationInfo(Entity pEntity, string pMessage, string pErrorType)
      : this(pEntity, false, pMessage, pErrorType)
    {
    }

    CommonValidationInfo(Entity pEntity, bool pIsValid, string pMessage, string pErrorType)
      : base(pEntity, pIsValid, pMessage)
    {
      ErrorType = pErrorType;
    }

    /// <summary>The kind of error, null when valid.</summary>
    public string ErrorType { get; private set; }
  }

  /// <summary>
  /// The context a <see cref="CommonEntity"/> is validated in, handed on to <see cref="CommonEntity"/>'s ValidateEntity.
  /// </summary>
  public class CommonValidationContext
  {
  }
}
