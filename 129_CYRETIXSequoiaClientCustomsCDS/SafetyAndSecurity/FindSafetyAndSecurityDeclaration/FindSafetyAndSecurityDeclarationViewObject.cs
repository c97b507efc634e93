namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.FindSafetyAndSecurityDeclaration
{
  using System;
  using CYRETIX.Sequoia.Client.Interface.Declaration;
  using CYRETIX.Sequoia.Server.Client.CdsService;

  /// <summary>
  /// The find SSD view object.
  /// </summary>
  public class FindSafetyAndSecurityDeclarationViewObject : IIdentifierSafetyAndSecurityViewObject
  {
    /// <summary>
    /// The wrapped entity.
    /// </summary>
    private readonly FindSafetyAndSecurityPageResult m_WrappedEntity;

    /// <summary>
    /// Gets the traders declaration reference.
    /// </summary>
    public string TraderReference
    {
      get
      {
        return this.m_WrappedEntity.TraderReference;
      }
    }

    /// <summary>
    /// Gets the primary key.
    /// </summary>
    public Guid PrimaryKey
    {
      get
      {
        return this.m_WrappedEntity.SafetyAndSecurityDeclarationId;
      }
    }

    /// <summary>
    /// Gets the declaration local reference number.
    /// </summary>
    public string LocalReferenceNumber
    {
      get
      {
        return this.m_WrappedEntity.LocalReferenceNumber;
      }
    }

    /// <summary>
    /// Gets the declaration movement reference number.
    /// </summary>
    public string MovementReferenceNumber
    {
      get
      {
        return this.m_WrappedEntity.MovementReferenceNumber;
      }
    }

    /// <summary>
    /// Gets the declaration status.
    /// </summary>
    public string Status
    {
      get
      {
        return this.m_WrappedEntity.Status;
      }
    }

    /// <summary>
    /// Gets the time when status acquired.
    /// </summary>
    public DateTime? StatusDateTime
    {
      get
      {
        return this.m_WrappedEntity.StatusDate;
      }
    }

    /// <summary>
    /// Gets the creation date time.
    /// </summary>
    public DateTime? CreatedOn
    {
      get
      {
        return this.m_WrappedEntity.CreatedOn;
      }
    }

    /// <summary>
    /// Gets the name of the created by.
    /// </summary>
    public string CreatedBy
    {
      get
      {
        return this.m_WrappedEntity.CreatedBy;
      }
    }

    /// <summary>
    /// Gets the modification date time.
    /// </summary>
    public DateTime? ModifiedOn
    {
      get
      {
        return this.m_WrappedEntity.ModifiedOn;
      }
    }

    /// <summary>
    /// Gets the name of the modified by.
    /// </summary>
    public string ModifiedBy
    {
      get
      {
        return this.m_WrappedEntity.ModifiedBy;
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="FindSafetyAndSecurityDeclarationViewObject"/> class.
    /// </summary>
    /// <param name="wrappedEntity">
    /// The wrapped entity.
    /// </param>
    public FindSafetyAndSecurityDeclarationViewObject(FindSafetyAndSecurityPageResult wrappedEntity)
    {
      this.m_WrappedEntity = wrappedEntity;
    }
  }
}
