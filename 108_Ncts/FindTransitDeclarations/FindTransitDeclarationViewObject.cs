namespace CYRETIX.Sequoia.Client.Ncts.FindTransitDeclarations {
  using System;
  using System.Text;
  using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
  using CYRETIX.Sequoia.Common.Domain.Events;

  /// <summary>
  /// A view object for the transit declaration find converts an INctsFind 
  /// entity into something that can be passed to reports or used for binding.
  /// </summary>
  public class FindTransitDeclarationViewObject {
    /// <summary>
    /// The wrapped entity
    /// </summary>
    private readonly INctsFind m_WrappedEntity;

    /// <summary>
    /// Gets the movement identifier
    /// </summary>
    public IEntityIdentifier MovementIdentifier {
      get {
        return m_WrappedEntity.MovementIdentifier;
      }
    }

    /// <summary>
    /// Gets the arrival identifier
    /// </summary>
    public IEntityIdentifier ArrivalIdentifier {
      get {
        return m_WrappedEntity.ArrivalIdentifier;
      }
    }

    /// <summary>
    /// Gets the declaration identifier
    /// </summary>
    public IEntityIdentifier DeclarationIdentifier {
      get {
        return m_WrappedEntity.DeclarationIdentifier;
      }
    }

    /// <summary>
    /// Gets the movement type
    /// </summary>
    public string MovementType {
      get {
        return m_WrappedEntity.MovementType;
      }
    }

    /// <summary>
    /// Gets the declaration type
    /// </summary>
    public string DeclarationType {
      get {
        return m_WrappedEntity.DeclarationType;
      }
    }

    /// <summary>
    /// Gets the LRN
    /// </summary>
    public string LocalReferenceNumber {
      get {
        return m_WrappedEntity.LocalReferenceNumber;
      }
    }

    /// <summary>
    /// Gets the MRN
    /// </summary>
    public string MovementReferenceNumber {
      get {
        return m_WrappedEntity.MovementReferenceNumber;
      }
    }

    /// <summary>
    /// Gets the status
    /// </summary>
    public string Status {
      get {
        return m_WrappedEntity.DeclarationStatus;
      }
    }

    /// <summary>
    /// Gets the movement status
    /// </summary>
    public string MovementStatus {
      get {
        return m_WrappedEntity.MovementStatus;
      }
    }

    /// <summary>
    /// Gets the movement status details
    /// </summary>
    public string MovementStatusDetails {
      get {
        return m_WrappedEntity.MovementStatusDetail;
      }
    }

    /// <summary>
    /// Gets the movement status date and time
    /// </summary>
    public string MovementStatusDateTime {
      get {
        return m_WrappedEntity.MovementStatusDate.ToString("f");
      }
    }

    /// <summary>
    /// Gets the into transit date
    /// </summary>
    public string IntoTransitDate {
      get {
        if (!m_WrappedEntity.IntoTransitDate.HasValue) {
          return null;
        }

        return m_WrappedEntity.IntoTransitDate.Value.ToString("d");
      }
    }

    /// <summary>
    /// Gets the write off date
    /// </summary>
    public string WriteOffDate {
      get {
        if (!m_WrappedEntity.WriteOffDate.HasValue) {
          return null;
        }

        return m_WrappedEntity.WriteOffDate.Value.ToString("d");
      }
    }

    /// <summary>
    /// Gets the potential guarantee amount
    /// </summary>
    public decimal? PotentialGuaranteeAmount {
      get {
        return m_WrappedEntity.PotentialGuaranteeAmount;
      }
    }

    /// <summary>
    /// Gets the procedure
    /// </summary>
    public string Procedure {
      get {
        return m_WrappedEntity.Procedure;
      }
    }

    /// <summary>
    /// Gets the consignee name
    /// </summary>
    public string ConsigneeName {
      get {
        return m_WrappedEntity.ConsigneeName;
      }
    }

    /// <summary>
    /// Gets the consignee EORI
    /// </summary>
    public string ConsigneeEori {
      get {
        return m_WrappedEntity.ConsigneeEori;
      }
    }

    /// <summary>
    /// Gets the consignor name
    /// </summary>
    public string ConsignorName {
      get {
        return m_WrappedEntity.ConsignorName;
      }
    }

    /// <summary>
    /// Gets the consignor EORI
    /// </summary>
    public string ConsignorEori {
      get {
        return m_WrappedEntity.ConsignorEori;
      }
    }

    /// <summary>
    /// Gets the principle name
    /// </summary>
    public string PrincipleName {
      get {
        return m_WrappedEntity.PrincipalName;
      }
    }

    /// <summary>
    /// Gets the guarantee amount
    /// </summary>
    public decimal? GuaranteeAmountGbp {
      get {
        return m_WrappedEntity.GuaranteeAmount;
      }
    }

    /// <summary>
    /// Gets the guarantee number
    /// </summary>
    public string GuaranteeReference {
      get {
        return m_WrappedEntity.GuaranteeReference;
      }
    }

    /// <summary>
    /// Gets the destination country
    /// </summary>
    public string DestinationCountry {
      get {
        return m_WrappedEntity.DestinationCountry;
      }
    }

    /// <summary>
    /// Gets the dispatch country
    /// </summary>
    public string DispatchCountry {
      get {
        return m_WrappedEntity.DispatchCountry;
      }
    }

    /// <summary>
    /// Gets the transport identity
    /// </summary>
    public string TransportIdentity {
      get {
        return m_WrappedEntity.TransportIdentity;
      }
    }

    /// <summary>
    /// Gets the transport country
    /// </summary>
    public string TransportCountry {
      get {
        return m_WrappedEntity.TransportCountry;
      }
    }

    /// <summary>
    /// Gets the transport mode
    /// </summary>
    public string TransportMode {
      get {
        return m_WrappedEntity.TransportMode;
      }
    }

    /// <summary>
    /// Gets the total gross mass
    /// </summary>
    public decimal? TotalGrossMass {
      get {
        return m_WrappedEntity.TotalGrossMass;
      }
    }

    /// <summary>
    /// Gets the created by
    /// </summary>
    public string CreatedBy {
      get {
        return m_WrappedEntity.CreatedBy;
      }
    }

    /// <summary>
    /// Gets the created on date
    /// </summary>
    public string CreatedOn {
      get {
        return m_WrappedEntity.CreatedOn.ToString("f");
      }
    }

    /// <summary>
    /// Gets the modified by
    /// </summary>
    public string ModifiedBy {
      get {
        return m_WrappedEntity.ModifiedBy;
      }
    }

    /// <summary>
    /// Gets the modified on date
    /// </summary>
    public string ModifiedOn {
      get {
        if (!m_WrappedEntity.ModifiedOn.HasValue) {
          return null;
        }

        return m_WrappedEntity.ModifiedOn.Value.ToString("f");
      }
    }

    /// <summary>
    /// Gets the formatted consignor text
    /// </summary>
    public string FormattedConsignor {
      get {
        return FormatConsignor();
      }
    }

    /// <summary>
    /// Gets the formatted consignee text
    /// </summary>
    public string FormattedConsignee {
      get {
        return FormatConsignee();
      }
    }

    /// <summary>
    /// Gets the formatted principle text
    /// </summary>
    public string FormattedPrinciple {
      get {
        return FormatPrinciple();
      }
    }

    /// <summary>
    /// Initialises an instance of <see cref="FindTransitDeclarationViewObject"/>
    /// </summary>
    /// <param name="nctsFind">
    /// The entity to wrap.
    /// </param>
    public FindTransitDeclarationViewObject(INctsFind nctsFind) {
      m_WrappedEntity = nctsFind;
    }

    /// <summary>
    /// Formats the principle text on 1 or 2 lines
    /// </summary>
    /// <returns>
    /// The formatted principle.
    /// </returns>
    private string FormatPrinciple() {
      if (string.IsNullOrEmpty(m_WrappedEntity.PrincipalEori)) {
        return m_WrappedEntity.PrincipalName;
      }

      return FormatParty(m_WrappedEntity.PrincipalName, m_WrappedEntity.PrincipalEori);
    }

    /// <summary>
    /// Formats the consignor text on 1 or 2 lines
    /// </summary>
    /// <returns>
    /// The formatted consignor.
    /// </returns>
    private string FormatConsignor() {
      if (string.IsNullOrEmpty(m_WrappedEntity.ConsignorEori)) {
        return m_WrappedEntity.ConsignorName;
      }

      return FormatParty(m_WrappedEntity.ConsignorName, m_WrappedEntity.ConsignorEori);
    }

    /// <summary>
    /// Formats the consignee text on 1 or 2 lines
    /// </summary>
    /// <returns>
    /// The formatted consignee.
    /// </returns>
    private string FormatConsignee() {
      if (string.IsNullOrEmpty(m_WrappedEntity.ConsigneeEori)) {
        return m_WrappedEntity.ConsigneeName;
      }

      return FormatParty(m_WrappedEntity.ConsigneeName, m_WrappedEntity.ConsigneeEori);
    }

    /// <summary>
    /// Formats a party onto 2 lines
    /// </summary>
    /// <param name="partyName">
    /// The name of the party.
    /// </param>
    /// <param name="partyEori">
    /// The Eori number of the party
    /// </param>
    /// <returns>
    /// The formatted name and Eori.
    /// </returns>
    private string FormatParty(string partyName, string partyEori) {
      StringBuilder builder = new StringBuilder();
      builder.Append(partyName);
      builder.Append(Environment.NewLine);
      builder.Append(partyEori);

      return builder.ToString();
    }
  }
}
