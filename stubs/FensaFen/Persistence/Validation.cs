// Stand-in for the FensaFen framework (FensaFen.Persistence): results of entity validation.
using System;

namespace FensaFen.Persistence
{
  /// <summary>Context handed to Entity.Validate.</summary>
  public class EntityValidationContext
  {
  }

  /// <summary>Validity of one entity and why not.</summary>
  public class EntityValidationInfo
  {
    public EntityValidationInfo(Entity pEntity, bool pIsValid, string pMessage)
    {
      Entity = pEntity;
      IsValid = pIsValid;
      Message = pMessage;
    }

    public Entity Entity { get; private set; }
    public bool IsValid { get; private set; }
    public string Message { get; private set; }
  }

  /// <summary>Outcome of Entity.Validate().</summary>
  public class ValidationResult
  {
    public ValidationResult(bool pIsOk, string pMessage)
    {
      IsOk = pIsOk;
      Message = pMessage;
    }

    public bool IsOk { get; private set; }
    public string Message { get; private set; }
  }
}
