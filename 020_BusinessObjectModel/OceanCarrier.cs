/*
 * Row entity for an ocean carrier that adds grid-column attributes, creation helpers, a soft
 * delete and validation on top of its generated data row. Create sets IsActive to true and Delete
 * only sets it back to false, so removal never calls the base delete here. ValidateThis gathers
 * the name, code and code-uniqueness checks into one list, and the typed overload filters that
 * list, so every check runs whatever type is asked for.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  [ControllerType("OceanCarrierController")]
  [Serializable]
  public sealed class OceanCarrier : OceanCarrierDataRow, IRoleDiscovery
  {
    #region Class Constructors and Finalizers

    // Private default constructor prevents direct instatiation
    private OceanCarrier() : this(null)
    {
    }

    // This constructor is required by the EntityManager
    public OceanCarrier(DataRowBuilder pRowBuilder) : base(pRowBuilder)
    {
    }

    #endregion Class Constructors and Finalizers

    #region Properties

    /// <summary>
    /// The three property overrides add only the grid-column attributes; each getter and setter
    /// passes straight through to the base property.
    /// </summary>
    [EntityListGridColumn(true, 0, 200)]
    public override string Name
    {
      get
      {
        return base.Name;
      }
      set
      {
        base.Name = value;
      }
    }

    [EntityListGridColumn(false)]
    public override string ContactNumber
    {
      get
      {
        return base.ContactNumber;
      }
      set
      {
        base.ContactNumber = value;
      }
    }

    [EntityListGridColumn(false)]
    public override string FaxNumber
    {
      get
      {
        return base.FaxNumber;
      }
      set
      {
        base.FaxNumber = value;
      }
    }

    #endregion Properties

    #region Public Methods, Functions and Properties

    public static OceanCarrier Create(PersistenceManager manager)
    {
      var createdOceanCarrier = Create<OceanCarrier>(manager);
      createdOceanCarrier.IsActive = true;

      return createdOceanCarrier;
    }

    /// <summary>
    /// Makes a new carrier in the source's PersistenceManager and hands both to CloneEntityValues;
    /// unlike the other overload it does not set IsActive itself.
    /// </summary>
    public static OceanCarrier Create(OceanCarrier objectToClone)
    {
      var createdOceanCarrier = Create<OceanCarrier>(objectToClone.PersistenceManager);
      CloneEntityValues(objectToClone, createdOceanCarrier);

      return createdOceanCarrier;
    }

    /// <summary>
    /// Falls back to the base text only when Name is null; an empty Name returns the empty string.
    /// </summary>
    public override string ToString()
    {
      if (this.Name == null)
        return base.ToString();

      return this.Name;
    }

    public override void Delete()
    {
      this.IsActive = false;
    }

    #endregion

    #region IRoleDiscovery Members

    public List<IRole> GetListOfRoles()
    {
      throw new NotImplementedException();
    }
    #endregion

    #region Validation Methods
    /// <summary>
    /// Example: asking for Error returns every failure from all three rules, since each rule adds
    /// only results typed Error.
    /// </summary>
    public override IEnumerable<IFailedValidationResult> ValidateThis(FailedValidationType validationType)
    {
      return ValidateThis().Where(x => x.ErrorType == validationType);
    }
    public override IEnumerable<IFailedValidationResult> ValidateThis()
    {
      var validationResults = new List<IFailedValidationResult>();

      ValidateCarrierName(validationResults);
      ValidateCarrierCode(validationResults);
      ValidateCarrierCodeUniqueness(validationResults);

      return validationResults;
    }

    private void ValidateCarrierName(List<IFailedValidationResult> validationResults)
    {
      if (string.IsNullOrEmpty(this.Name))
        validationResults.Add(new FailedValidationResult
        {
          ErrorMessage = Resources.OceanCarrierNameMandatoryErrorMessage,
          ErrorType = FailedValidationType.Error,
          RuleName = "OceanCarrierNameMandatory"
        });
    }

    private void ValidateCarrierCode(List<IFailedValidationResult> validationResults)
    {
      if (string.IsNullOrEmpty(this.Code))
        validationResults.Add(new FailedValidationResult
          {
            ErrorMessage = Resources.OceanCarrierCodeMandatoryErrorMessage,
            ErrorType = FailedValidationType.Error,
            RuleName = "OceanCarrierCodeMandatory"
          });
    }

    /// <summary>
    /// Skips when Code is empty, since ValidateCarrierCode already reports that. The check passes
    /// only when the code query returns exactly one carrier and it is this one; zero matches or two
    /// or more add the OceanCarrierCodeUnique error, so two carriers sharing a code both fail.
    /// </summary>
    private void ValidateCarrierCodeUniqueness(List<IFailedValidationResult> validationResults)
    {
      if (string.IsNullOrEmpty(this.Code)) return;

      var oceanCarriersWithSameCode = this.PersistenceManager.GetEntities<OceanCarrier>(
        OceanCarrierQueries.GetOceanCarrierFromCode(this.Code));

      if (oceanCarriersWithSameCode.Count == 1 && oceanCarriersWithSameCode.Contains(this))
        return;
      validationResults.Add(new FailedValidationResult
        {
          ErrorMessage = Resources.UniqueOceanCarrierCodeErrorMessage,
          ErrorType = FailedValidationType.Error,
          RuleName = "OceanCarrierCodeUnique"
        });
    }
    #endregion
  }
}
