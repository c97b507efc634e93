/*
 * Creates profile records stamped with the current Windows user and local time, manages the
 * profile's guarantee children up to a cap of nine, and validates the profile. ValidateThis walks
 * a fixed sequence of private Check methods, each of which returns null when its rule passes or a
 * FailedValidationDetail holding a resource error message and a rule name. Several results are
 * dropped when TransitArrivalsOnly is true. The six fallback fields (consignor name, continuity
 * authorisation number, next and end serial numbers, guarantee type and guarantee reference) are
 * all-or-nothing: their checks apply only once any one of them is filled in. Package kind and
 * customs office codes are checked against the database through the PersistenceManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.SecurityObjectModel.Validation;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.SecurityObjectModel.Properties;


namespace CYRETIX.Sequoia.SecurityObjectModel
{
  [Serializable]
  public sealed class NctsProfile : NctsProfileDataRow, IModifiedByNameAndTimeStamp
  {
    
    #region Public Methods

    /// <summary>
    /// Creates and initializes a new <see cref="NctsProfile" /> instance.
    /// </summary>
    /// <returns>Record populated with default values.</returns>
    public static NctsProfile Create(PersistenceManager manager)
    {
      // The base factory supplies the default values; only the audit fields are filled in here.
      NctsProfile nctsProfile = CyretixBusinessObject.Create<NctsProfile>(manager);
      // If no Windows identity is returned, CreatedBy keeps whatever value the base factory gave
      // it; CreatedOn is always set, and it uses local time rather than UTC.
      var winident = System.Security.Principal.WindowsIdentity.GetCurrent();
      if (winident != null)
        nctsProfile.CreatedBy = winident.Name;
      nctsProfile.CreatedOn = DateTime.Now;
      return nctsProfile;
    }

    public NctsProfileGuarantee AddGuarantee()
    {
      // The cap relies on the count reaching exactly 9 before a tenth guarantee is requested.
      // Whether the new guarantee joins NctsProfileGuarantees depends on
      // NctsProfileGuarantee.Create, which receives this profile as its owner.
      return NctsProfileGuarantees.Count == 9 ? throw new InvalidOperationException("Maximum number 9 of NctsProfileGuarantees reached.") : NctsProfileGuarantee.Create(this);
    }

    public void RemoveGuarantee(NctsProfileGuarantee guarantee)
    {
      // Only guarantees already in this profile's collection may be removed; any other guarantee
      // throws rather than being ignored. Removal goes through the guarantee's own Delete call,
      // not through the collection.
      if (NctsProfileGuarantees.Contains(guarantee))
      {
        guarantee.Delete();
      }
      else
        throw new InvalidOperationException("NctsProfileGuarantee is not associated with this NctsProfile");
    }

    private IFailedValidationDetail CheckGuaranteeReference()
    {
      // When none of the six fallback fields is set, the group is optional and this rule passes.
      if (AreAllFallbackPropertiesNullIsNullOrEmpty())
        return null;
      if (string.IsNullOrEmpty(GuaranteeReference))
        return new FailedValidationDetail()
          {
            ErrorMessage = (Properties.Resources.GuaranteeReferenceIsMandatoryErrorMessage),
            ErrorType = FailedValidationType.Error,
            RuleName = "GuaranteeReferenceIsRequiredRule"
          };
      return null;
    }

    /// <summary>
    /// Returns true only when all six fallback fields are empty or null. For example, if only
    /// NextSerialNumber is 5, this returns false, so the consignor name, continuity number, end
    /// serial number, guarantee type and guarantee reference checks all report their fields as
    /// missing.
    /// </summary>
    private Boolean AreAllFallbackPropertiesNullIsNullOrEmpty()
    {
      return string.IsNullOrEmpty(AuthorisedConsignorName) &&
             string.IsNullOrEmpty(BusinessContinuityAuthorisationNumber) && !NextSerialNumber.HasValue &&
             !EndSerialNumber.HasValue && NctsGuaranteeType.IsNullEntity && string.IsNullOrEmpty(GuaranteeReference);
    }

    private IFailedValidationDetail CheckGuaranteeType()
    {
      if (AreAllFallbackPropertiesNullIsNullOrEmpty())
        return null;
      if (NctsGuaranteeType.IsNullEntity)
        return new FailedValidationDetail()
          {
            ErrorMessage = (Properties.Resources.GuaranteeTypeIsMmandatoryErrorMessage),
            ErrorType = FailedValidationType.Error,RuleName = "GuaranteeTypeIsRequiredRule"
          };
      return null;
    }

    private IFailedValidationDetail CheckEndSerialNumberValue()
    {
      if (AreAllFallbackPropertiesNullIsNullOrEmpty())
        return null;
      // This check applies only when both numbers are present, so missing values are left to the
      // two mandatory checks. For example, Next 100 and End 50 fails, while Next 100 and End 100
      // passes.
      if (EndSerialNumber.HasValue && NextSerialNumber.HasValue && EndSerialNumber < NextSerialNumber)
        return new FailedValidationDetail()
          {
            ErrorMessage = (Properties.Resources.EndSerialNumberCannotBeLessThanNextSerialNumberErrorMessage), ErrorType = FailedValidationType.Error, RuleName = "EndSerialNumberCannotBeLessThanNextSerialNumberRule"
          };
      return null;
    }

    private IFailedValidationDetail CheckEndSerialNumber()
    {
      if (AreAllFallbackPropertiesNullIsNullOrEmpty())
        return null;
      if (!EndSerialNumber.HasValue)
        return new FailedValidationDetail()
          {
            ErrorMessage = (Properties.Resources.EndSerialNumberIsMandatory),
            ErrorType = FailedValidationType.Error,
            RuleName = "EndSerialNumberIsRequiredRule"
          };
      return null;
    }

    private IFailedValidationDetail CheckNextSerialNumber()
    {
      if (AreAllFallbackPropertiesNullIsNullOrEmpty())
        return null;
      if (!NextSerialNumber.HasValue)
        return new FailedValidationDetail()
          {
            ErrorMessage = (Properties.Resources.NextSerialNumberIsMandatoryErrorMessage),
            ErrorType = FailedValidationType.Error,
            RuleName = "NextSerialNumberIsRequiredRule"
          };
      return null;
    }

    private IFailedValidationDetail CheckAuthorisedConsignorName()
    {

      if (AreAllFallbackPropertiesNullIsNullOrEmpty())
        return null;
      if (string.IsNullOrEmpty(AuthorisedConsignorName))
        return new FailedValidationDetail()
          {
            ErrorMessage = (Properties.Resources.AuthorisedConsignorNameIsMandatoryErrorMessage),
            ErrorType = FailedValidationType.Error,
            RuleName = "AuthorisedConsignorNameIsREquiredRule"
          };
      return null;
    }

    private IFailedValidationDetail CheckBusinessContinuityAuthorisationNumber()
    {
      if (AreAllFallbackPropertiesNullIsNullOrEmpty())
        return null;
      if (string.IsNullOrEmpty(BusinessContinuityAuthorisationNumber))
        return new FailedValidationDetail()
          {
            ErrorMessage = (Properties.Resources.BusinessContinuityAuthorisationNumberMandatoryErrorMessage),
            ErrorType = FailedValidationType.Error,
            RuleName = "BusinessContinuityAuthorisationNumberIsRequiredRule"
          };
      return null;
    }

    private IFailedValidationDetail CheckDefaultProcedure()
    {
      // Simplified procedure as the default needs at least one of the two authorised flags. With
      // both flags false and any other procedure type, this check passes.
      if (AuthorisedConsignee == false && AuthorisedConsignor == false && ProcedureType == ProcedureTypeDataRow.Simplified(PersistenceManager))
      {
        return new FailedValidationDetail()
{
  ErrorMessage = (Properties.Resources.DefaultProcedureCannotNotBeSetToSimplifiedErrorMessage),
  ErrorType = FailedValidationType.Error,
  RuleName =
    "AuthorisedConsigneeOrConsignorRequiredForDefaultProcedureRule"
};
      }
      return null;
    }

    private IFailedValidationDetail CheckSenderTin()
    {
      // A null SenderTin fails here the same way as an empty one.
      if (string.IsNullOrEmpty(SenderTin) == false)
        return null;
      return new FailedValidationDetail()
{
  ErrorMessage = (Properties.Resources.SenderTinMandatoryErrorMessage), ErrorType = FailedValidationType.Error,
  RuleName = "SenderTinRequiredRule"
};

    }

    private IFailedValidationDetail CheckGuarantee()
    {
      // At least one guarantee must exist. ValidateThis drops this result for arrivals-only
      // profiles.
      if (NctsProfileGuarantees.Count() > 0)
        return null;
      return new FailedValidationDetail()
        {
          ErrorMessage = (Properties.Resources.NctsProfileGuaranteeMandatoryErrorMessage),
          ErrorType = FailedValidationType.Error,
          RuleName = "GuaranteeRequiredRule"
        };

    }

    private IFailedValidationDetail CheckPackageKind()
    {
      // The default package kind is optional; only a non-empty code has to match a stored
      // PackageKind.
      if (string.IsNullOrEmpty(DefaultPackageKind))
          return null;

      // The lookup uses the code as entered, and a null-entity result counts as not found.
      if (PersistenceManager.GetEntity<PackageKind>(RdbQueryLibrary.GetPackageKindByCode(DefaultPackageKind)).IsNullEntity == false)
        return null;

      return new FailedValidationDetail()
      {
        ErrorMessage = (Properties.Resources.NctsProfileInvalidPackageKindErrorMessage), ErrorType = FailedValidationType.Error,
        RuleName = "DefaultPackageKindValidRule"
      };
    }

    private IFailedValidationDetail CheckResultsDays()
    {

      // Zero and negative values fail, so 1 is the smallest accepted number of days.
      if (ResultsDays > 0)
        return null;

      return new FailedValidationDetail()
      {
        ErrorMessage = (Properties.Resources.NctsProfileResultsDaysInvalidErrorMessage),
        ErrorType = FailedValidationType.Error,
        RuleName = "ResultsDaysRequiredRule"
      };

    }

    private IFailedValidationDetail CheckAuthorisedGoodsLocationCode()
    {
      // The goods location code is required only for an authorised consignee or consignor. This
      // mirrors the agreed location checks below, which apply only when neither flag is set.
      if (AuthorisedConsignee == false && AuthorisedConsignor == false)
        return null;

      if (string.IsNullOrEmpty(AuthorisedGoodsLocationCode) == false)
        return null;

      return new FailedValidationDetail()
      {
        ErrorMessage = (Properties.Resources.NctsProfileAuthorisedGoodsLocationCodeMandatoryErrorMessage), ErrorType = FailedValidationType.Error,
        RuleName = "AuthorisedGoodsLocationCodeRequiredRule"
      };

    }

    private IFailedValidationDetail CheckCustomsSubPlace()
    {
      // A sub-place is required only when neither authorised flag is set and the procedure type is
      // not Normal. For example, no flags and the Simplified procedure with an empty
      // CustomsSubPlace fails.
      if (AuthorisedConsignee || AuthorisedConsignor || ProcedureType == ProcedureTypeDataRow.Normal())
        return null;

      if (string.IsNullOrEmpty(CustomsSubPlace) == false)
        return null;

      return new FailedValidationDetail()
      {
        ErrorMessage = (Properties.Resources.NctsProfileCustomsSubPlaceMandatoryErrorMessage), ErrorType = FailedValidationType.Error,
        RuleName = "CustomsSubPlaceRequiredRule"
      };

    }

    private IFailedValidationDetail CheckAgreedLocationOfGoodsCode()
    {
      // An authorised consignee or consignor is exempt, and the goods location code covers their
      // case instead.
      if (AuthorisedConsignee || AuthorisedConsignor)
        return null;

      if (string.IsNullOrEmpty(AgreedLocationOfGoodsCode) == false)
        return null;

      return new FailedValidationDetail()
      {
        ErrorMessage = (Properties.Resources.NctsProfileAgreedLocationOfGoodsCodeMandatoryErrorMessage), ErrorType = FailedValidationType.Error,
        RuleName = "AgreedLocationOfGoodsCodeRequiredRule"
      };

    }

    private IFailedValidationDetail CheckAgreedLocationOfGoods()
    {
      // The same exemption applies as for the agreed location code, so the two fields are required
      // together.
      if (AuthorisedConsignee || AuthorisedConsignor)
        return null;

      if (string.IsNullOrEmpty(AgreedLocationOfGoods) == false)
        return null;

      return new FailedValidationDetail()
      {
        ErrorMessage = (Properties.Resources.NctsProfileAgreedLocationOfGoodsMandatoryErrorMessage), ErrorType = FailedValidationType.Error,
        RuleName = "AgreedLocationOfGoodsRequiredRule"
      };

    }

    private IFailedValidationDetail CheckCustomsOffice()
    {
      // An empty code gives the mandatory error without a database lookup; otherwise the validity
      // check runs. At most one customs office error comes back either way.
      return string.IsNullOrEmpty(CustomsOfficeCode)
               ? new FailedValidationDetail()
                   {
                     ErrorMessage = Properties.Resources.NctsProfileCustomsOfficeCodeMandatoryErrorMessage,
                     ErrorType = FailedValidationType.Error,
                     RuleName = "CustomsOfficeCodeMandatoryRule"
                   }
               : CheckCustomsOfficeValid();
    }

    private IFailedValidationDetail CheckCustomsOfficeValid()
    {
      // The code is looked up as an EU customs office reference; if no entity is found, the
      // invalid-code error is returned.
      return PersistenceManager.GetEntity<EuCustomsOffice>(RdbQueryLibrary.GetEuCustomsOfficeByReference(CustomsOfficeCode)).IsNullEntity == false
               ? null : new FailedValidationDetail()
                          {
                            ErrorMessage = (Properties.Resources.NctsProfileCustomsOfficeCodeInvalidErrorMessage),
                            ErrorType = FailedValidationType.Error,
                            RuleName = "CustomsOfficeCodeInValidRule"
                          };
    }

    /// <summary>
    /// The description is the only rule here that applies in every case, with no flag or field
    /// exemption.
    /// </summary>
    private IFailedValidationDetail CheckDescription()
    {
      if (string.IsNullOrEmpty(ProfileDescription) == false)
        return null;

      return new FailedValidationDetail()
      {
        ErrorMessage = (Properties.Resources.NctsProfileDescriptionMandatoryErrorMessage), ErrorType = FailedValidationType.Error,
        RuleName = "DescriptionMandatoryRule"
      };

    }

    /// <summary>
    /// Results are yielded lazily in this fixed order, so a caller that stops after the first error
    /// never runs the later checks. Where TransitArrivalsOnly is tested, the check has already run,
    /// including any database lookup, and only its result is discarded.
    /// </summary>
    public IEnumerable<IFailedValidationDetail> ValidateThis()
    {
      IFailedValidationDetail failedValidationDetail;

      if ((failedValidationDetail = CheckDescription()) != null)      
        yield return failedValidationDetail;

      // For arrivals-only profiles, the customs office error is dropped whether the code is
      // missing or invalid.
      if ((failedValidationDetail = CheckCustomsOffice()) != null && TransitArrivalsOnly == false)
        yield return failedValidationDetail;

      if ((failedValidationDetail = CheckAgreedLocationOfGoods()) != null)
        yield return failedValidationDetail;

      if ((failedValidationDetail = CheckAgreedLocationOfGoodsCode()) != null)
        yield return failedValidationDetail;

      if ((failedValidationDetail = CheckCustomsSubPlace()) != null)
        yield return failedValidationDetail;

      if ((failedValidationDetail = CheckAuthorisedGoodsLocationCode()) != null && TransitArrivalsOnly == false)
        yield return failedValidationDetail;

      if ((failedValidationDetail = CheckResultsDays()) != null && TransitArrivalsOnly == false)
        yield return failedValidationDetail;

      if ((failedValidationDetail = CheckPackageKind()) != null && TransitArrivalsOnly == false)
        yield return failedValidationDetail;

      if ((failedValidationDetail = CheckGuarantee()) != null  && TransitArrivalsOnly == false)
        yield return failedValidationDetail;

      if ((failedValidationDetail = CheckSenderTin()) != null)
        yield return failedValidationDetail;

      if ((failedValidationDetail = CheckDefaultProcedure()) != null)
        yield return failedValidationDetail;

      // The fallback group is checked together from here on. Filling in any one of the six fields
      // can produce up to five missing-field errors in a single pass.
      if ((failedValidationDetail = CheckAuthorisedConsignorName()) != null)
        yield return failedValidationDetail;

      if ((failedValidationDetail = CheckBusinessContinuityAuthorisationNumber()) != null)
        yield return failedValidationDetail;

      if ((failedValidationDetail = CheckNextSerialNumber()) != null)
        yield return failedValidationDetail;

      if ((failedValidationDetail = CheckEndSerialNumber()) != null)
        yield return failedValidationDetail;

      // The range check comes after the two presence checks, so a missing number gives only its
      // mandatory error and never this one.
      if ((failedValidationDetail = CheckEndSerialNumberValue()) != null)
        yield return failedValidationDetail;

      if ((failedValidationDetail = CheckGuaranteeType()) != null)
        yield return failedValidationDetail;

      if ((failedValidationDetail = CheckGuaranteeReference()) != null)
        yield return failedValidationDetail;
    }
    #endregion

    /// <summary>
    /// A private parameterless constructor passes a null row builder to the DataRowBuilder
    /// constructor, presumably for serialization; public code creates instances through Create
    /// instead.
    /// </summary>
    private NctsProfile() : this(null)
    {
    }

    /// <summary>
    /// This is the row constructor called when the record is built as a row of its data table.
    /// </summary>
    public NctsProfile(System.Data.DataRowBuilder pRowBuilder)
      : base(pRowBuilder)
    {
    }



   
  }
}
