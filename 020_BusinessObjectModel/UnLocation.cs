/*
 * Represents a UN location row as an editable entity. The three grid-listed text properties pass
 * straight through to the base row, the factory methods create rows through a persistence manager
 * and mark them active, and Delete only clears IsActive. Validation is a lazy sequence of sixteen
 * checks, each returning null on success or one error result. Four of those checks query the
 * persistence manager, so enumerating the result a second time repeats those queries. The
 * transhipment and inter-airport checks apply only when their flag is set, and each adds rules on
 * country, transport mode and codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
   /// <summary>
   /// Column storage comes from UnLocationDataRow; this class adds only behaviour on top of it:
   /// creation defaults, soft delete, display text and validation rules.
   /// </summary>
   [Serializable]
   public sealed class UnLocation : UnLocationDataRow, IEditableEntity, ICreationDetails
   {
       #region Ctor

       /// <summary>
       /// Private and chained with a null row builder, so code outside the class must go through
       /// the Create factories or the row-builder constructor.
       /// </summary>
       private UnLocation()
           : this(null)
       {
       }

       public UnLocation(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
       
       public UnLocation Self { get { return this; } }

       #endregion

       #region Properties

       /// <summary>
       /// Each of these three overrides only forwards to the base property and adds nothing but the
       /// grid-column attribute; the attribute's second argument rises 10, 20, 30 across Code,
       /// IataPortCode and Name.
       /// </summary>
       [EntityListGridColumn(true, 10, 50)]
       public override string Code
       {
           get { return base.Code; }
           set { base.Code = value;}
       }

       [EntityListGridColumn(true, 20, 100)]
       public override string IataPortCode
       {
           get { return base.IataPortCode; }
           set { base.IataPortCode = value;}
       }

       [EntityListGridColumn(true, 30, 150)]
       public override string Name
       {
           get { return base.Name;}
           set { base.Name = value;}
       }

       #endregion

       #region Methods

       /// <summary>
       /// Uses only the PersistenceManager from the arguments and delegates to the manager
       /// overload, so both factories return an active location; Delete is the only member here
       /// that clears the flag again.
       /// </summary>
       public static UnLocation Create(EntityCreateArgs args)
       {
           UnLocation location = Create(args.PersistenceManager);
           location.IsActive = true;
           return location;
       }

       public static UnLocation Create(FensaFen.Persistence.PersistenceManager manager)
       {
           // The generic base Create builds the row through the manager, and IsActive is set
           // afterwards, so any default the new row carried is replaced with true.
           UnLocation location = Create<UnLocation>(manager);

           location.IsActive = true;

           return location;
       }

       /// <summary>
       /// Display text is the IATA code, not the name or the UN code; a location without an IATA
       /// code shows as an empty string, never as null.
       /// </summary>
       public override string ToString()
       {
           return IataPortCode ?? string.Empty;
       }

       /// <summary>
       /// Soft delete: base.Delete is not called, so the row is kept and only marked inactive.
       /// </summary>
       public override void Delete()
       {
           IsActive = false;
       }
       #endregion

       #region Validation

       /// <summary>
       /// Runs every check and keeps only results of the requested type. Every result built in this
       /// class has ErrorType Error, so asking for any other type yields an empty sequence, yet all
       /// checks, including the database lookups, still run while it is enumerated.
       /// </summary>
       public override IEnumerable<IFailedValidationResult> ValidateThis(FailedValidationType validationType)
       {
           return ValidateThis().Where(x => x.ErrorType == validationType);
       }

       /// <summary>
       /// Iterator: nothing runs until the caller enumerates, and each check runs only when
       /// enumeration reaches it, so a caller that stops after the first failure skips the later,
       /// query-backed checks. The order of the calls fixes the order of reported errors: mandatory
       /// fields and the code prefix first, then uniqueness, then the flag-specific rules.
       /// </summary>
       public override IEnumerable<IFailedValidationResult> ValidateThis()
       {
           IFailedValidationResult validationResult;

           validationResult = CheckCodePopulated();
           if (validationResult != null)
           {
               yield return validationResult;
           }

           validationResult = CheckNamePopulated();
           if (validationResult != null)
           {
               yield return validationResult;
           }

           // Reports a missing country once; the later country-dependent checks return null when
           // Country is unset, so a missing country yields one error here rather than one per
           // rule.
           validationResult = CheckCountrySet();
           if (validationResult != null)
           {
               yield return validationResult;
           }

           validationResult = CheckCodeMatchesCountry();
           if (validationResult != null)
           {
               yield return validationResult;
           }

           // Each of the three uniqueness checks queries the persistence manager; with all three
           // codes filled in, one full enumeration issues three lookups here on top of the country
           // lookup above.
           validationResult = CheckForExistingLocation();
           if (validationResult != null)
           {
               yield return validationResult;
           }

           validationResult = CheckForExistingIataPortCode();
           if (validationResult != null)
           {
               yield return validationResult;
           }

           validationResult = CheckForExistingChiefCode();
           if (validationResult != null)
           {
               yield return validationResult;
           }

           // Inter-airport group. Example: flag set, IsAirPort false, no country, no chief code
           // and no IATA code gives three errors from this group, and the missing country is
           // reported only once, by CheckCountrySet.
           validationResult = CheckInterAirportDestinationCountry();
           if (validationResult != null)
           {
               yield return validationResult;
           }

           validationResult = CheckInterAirportDestinationIsAirPort();
           if (validationResult != null)
           {
               yield return validationResult;
           }

           validationResult = CheckInterAirportChiefCodePopulated();
           if (validationResult != null)
           {
               yield return validationResult;
           }

           validationResult = CheckInterAirportIataPortCodePopulated();
           if (validationResult != null)
           {
               yield return validationResult;
           }

           // Air transhipment rules match the inter-airport ones except that no chief code is
           // required.
           validationResult = CheckAirTranshipmentPortCountry();
           if (validationResult != null)
           {
               yield return validationResult;
           }

           validationResult = CheckAirTranshipmentPortIsAirPort();
           if (validationResult != null)
           {
               yield return validationResult;
           }

           validationResult = CheckAirTranshipmentportIataPortCodePopulated();
           if (validationResult != null)
           {
               yield return validationResult;
           }

           // Ocean transhipment needs only the country and IsOceanPort; no code is required for
           // it.
           validationResult = CheckOceanTranshipmentPortCountry();
           if (validationResult != null)
           {
               yield return validationResult;
           }

           validationResult = CheckOceanTranshipmentPortIsOceanPort();
           if (validationResult != null)
           {
               yield return validationResult;
           }
       }

       /// <summary>
       /// Requires the first two characters of Code to be the ISO code of the selected Country; it
       /// skips when either is missing and leaves those cases to the mandatory checks.
       /// </summary>
       private IFailedValidationResult CheckCodeMatchesCountry()
       {
           if (string.IsNullOrEmpty(Code) || Country.IsBusinessObjectNull())
           {
               return null;
           }

           // Example: Code "ABCDE" looks up the country with ISO code "AB". A one-character code
           // gives null, which cannot equal the non-null Country confirmed above, so such a code
           // always fails this rule.
           var codeIsoCountry = Code.Length < 2 ? null : base.PersistenceManager.GetEntity<Country>(RdbLibrary.CountryQueries.GetCountryByIsoCode(Code.Substring(0, 2)));
           // Passes only when the looked-up country equals the assigned one under the == operator.
           if( codeIsoCountry == Country )
           {
               return null;
           }

           return new FailedValidationResult
           {
               ErrorMessage = Resources.UnLocationPortCodePrefixMustMatchCountryCodeErrorMessage,
               ErrorType = FailedValidationType.Error,
               RuleName = "UnLocationPortCodePrefixDoesNotMatchCountryRuleName"
           };
       }

       /// <summary>
       /// An empty IATA code is never checked, so any number of locations may leave it blank
       /// without conflict.
       /// </summary>
       private IFailedValidationResult CheckForExistingIataPortCode()
       {
           if (string.IsNullOrEmpty(IataPortCode))
           {
               return null;
           }

           // Fetches locations with the same code and drops this instance, so a location that is
           // already stored is not reported as its own duplicate; the first remaining match, or
           // null if there is none, decides the result.
           var existingUnLocation = base.PersistenceManager.GetEntities<UnLocation>(RdbLibrary.UnLocationQueries.GetUnLocationFromIataPortCode(IataPortCode)).Where(location => location != this).DefaultIfEmpty(null).FirstOrDefault();

           if (existingUnLocation.IsBusinessObjectNull())
           {
               return null;
           }
           return new FailedValidationResult
           {
               ErrorMessage = string.Format(Resources.UnLocationIataPortCodeAlreadyInUseErrorMessage, existingUnLocation.Name),
               ErrorType = FailedValidationType.Error,
               RuleName = "UnLocationIataPortCodeIsInUseRuleName"
           };
       }

       /// <summary>
       /// Same exclude-self lookup as the IATA check, applied to ChiefCode; a blank chief code is
       /// never checked.
       /// </summary>
       private IFailedValidationResult CheckForExistingChiefCode()
       {
           if (string.IsNullOrEmpty(ChiefCode))
           {
               return null;
           }

           var existingUnLocation = base.PersistenceManager.GetEntities<UnLocation>(RdbLibrary.UnLocationQueries.GetUnLocationFromChiefCode(ChiefCode)).Where(location => location != this).DefaultIfEmpty(null).FirstOrDefault();

           if (existingUnLocation.IsBusinessObjectNull())
           {
               return null;
           }
           return new FailedValidationResult
           {
               ErrorMessage = string.Format(Resources.UnLocationChiefCodeAlreadyInUseErrorMessage, existingUnLocation.Name),
               ErrorType = FailedValidationType.Error,
               RuleName = "UnLocationChiefCodeIsInUseRuleName"
           };
       }

       /// <summary>
       /// Applies only when the maritime transhipment flag is set; then IsOceanPort must also be
       /// true.
       /// </summary>
       private IFailedValidationResult CheckOceanTranshipmentPortIsOceanPort()
       {
           if (!IsMaritimeTranshipmentPort || IsOceanPort)
           {
               return null;
           }

           return new FailedValidationResult
           {
               ErrorMessage = Resources.UnLocationMaritimeTranshipmentPortMustBeOceanErrorMessage,
               ErrorType = FailedValidationType.Error,
               RuleName = "UnLocationMaritimeTranshipmentPortMustBeOceanPortRuleName"
           };
       }

       /// <summary>
       /// Skips when the flag is off or Country is unset; otherwise the country must be the one
       /// whose CountryID equals the fixed GUID below.
       /// </summary>
       private IFailedValidationResult CheckOceanTranshipmentPortCountry()
       {
           if (!IsMaritimeTranshipmentPort || Country.IsBusinessObjectNull())
           {
               return null;
           }

           // The same GUID literal appears in all three country rules, so changing the permitted
           // country means editing each of them.
           if (Country.CountryID == new Guid("fc2fc923-f511-4ff6-a0a9-934539322749"))
           {
               return null;
           }

           return new FailedValidationResult
           {
               ErrorMessage = Resources.UnLocationMaritimeTranshipmentPortMustBeInTheUkErrorMessage,
               ErrorType = FailedValidationType.Error,
               RuleName = "UnLocationMaritimeTranshipmentPortMustBeInUkRuleName"
           };
       }

       /// <summary>
       /// With the air transhipment flag set, a null or empty IATA code fails.
       /// </summary>
       private IFailedValidationResult CheckAirTranshipmentportIataPortCodePopulated()
       {
           if (!IsAirTranshipmentPort || !string.IsNullOrEmpty(IataPortCode))
           {
               return null;
           }

           return new FailedValidationResult
           {
               ErrorMessage = Resources.UnLocationIataPortCodeMandatoryForAirTranshipmentPortErrorMessage,
               ErrorType = FailedValidationType.Error,
               RuleName = "UnLocationMustHaveIataCodeForAirTranshipmentRuleName"
           };
       }

       private IFailedValidationResult CheckAirTranshipmentPortIsAirPort()
       {
           if (!IsAirTranshipmentPort || IsAirPort)
           {
               return null;
           }

           return new FailedValidationResult
           {
               ErrorMessage = Resources.UnLocationAirTranshipmentPortMustBeAirErrorMessage,
               ErrorType = FailedValidationType.Error,
               RuleName = "UnLocationAirTranshipmentPortMustBeAirPortRuleName"
           };
       }

       /// <summary>
       /// With the inter-airport flag set, a null or empty chief code fails.
       /// </summary>
       private IFailedValidationResult CheckInterAirportChiefCodePopulated()
       {
           if (!IsInterAirportDestination || !string.IsNullOrEmpty(ChiefCode))
           {
               return null;
           }

           return new FailedValidationResult
           {
               ErrorMessage = Resources.UnLocationChiefCodeMandatoryForInterAirportErrorMessage,
               ErrorType = FailedValidationType.Error,
               RuleName = "UnLocationMustHaveChiefCodeForInterAirportDestinationRuleName"
           };
       }

       private IFailedValidationResult CheckInterAirportIataPortCodePopulated()
       {
           if (!IsInterAirportDestination || !string.IsNullOrEmpty(IataPortCode))
           {
               return null;
           }

           return new FailedValidationResult
           {
               ErrorMessage = Resources.UnLocationIataPortCodeMandatoryForInterAirportDestinationErrorMessage,
               ErrorType = FailedValidationType.Error,
               RuleName = "UnLocationMustHaveIataCodeForInterAirportDestinationRuleName"
           };
       }

       private IFailedValidationResult CheckAirTranshipmentPortCountry()
       {
           if (!IsAirTranshipmentPort || Country.IsBusinessObjectNull())
           {
               return null;
           }

           if (Country.CountryID == new Guid("fc2fc923-f511-4ff6-a0a9-934539322749"))
           {
               return null;
           }

           return new FailedValidationResult
           {
               ErrorMessage = Resources.UnLocationAirTranshipmentPortMustBeInUkErrorMessage,
               ErrorType = FailedValidationType.Error,
               RuleName = "UnLocationAirTranshipmentPortMustBeInUkRuleName"
           };
       }

       private IFailedValidationResult CheckInterAirportDestinationIsAirPort()
       {
           if (!IsInterAirportDestination || IsAirPort)
           {
               return null;
           }

           return new FailedValidationResult
           {
               ErrorMessage = Resources.UnLocationInterAirportDestinationMustBeSetAsAirPortErrorMessage,
               ErrorType = FailedValidationType.Error,
               RuleName = "UnLocationMustBeSetAsAirForInterAirportDestinationRuleName"
           };
       }

       private IFailedValidationResult CheckInterAirportDestinationCountry()
       {
           if (!IsInterAirportDestination || Country.IsBusinessObjectNull())
           {
               return null;
           }

           if (Country.CountryID == new Guid("fc2fc923-f511-4ff6-a0a9-934539322749"))
           {
               return null;
           }

           return new FailedValidationResult
           {
               ErrorMessage = Resources.UnLocationInterAirportDestinationMustBeInUkErrorMessage,
               ErrorType = FailedValidationType.Error,
               RuleName = "UnLocationInterAirportDestinationCannotBeOutsideUkRuleName"
           };
       }

       /// <summary>
       /// Checks that Code is unique across locations, using the same exclude-self lookup as the
       /// IATA and chief code checks.
       /// </summary>
       private IFailedValidationResult CheckForExistingLocation()
       {
           if (string.IsNullOrEmpty(Code))
           {
               return null;
           }

           var existingUnLocation =
               base.PersistenceManager.GetEntities<UnLocation>(
                   RdbLibrary.UnLocationQueries.GetUnLocationsByUnLocationCode(Code)).Where(location => location != this).DefaultIfEmpty(
                   null).FirstOrDefault();

           if (existingUnLocation.IsBusinessObjectNull())
           {
               return null;
           }
           return new FailedValidationResult
           {
               ErrorMessage = string.Format(Resources.UnLocationPortCodeInUseErrorMessage, existingUnLocation.Name),
               ErrorType = FailedValidationType.Error,
               RuleName = "UnLocationCodeIsInUseRuleName"
           };
       }

       /// <summary>
       /// Fails only when Country is unset; the country-dependent checks rely on this method to
       /// report that case.
       /// </summary>
       private IFailedValidationResult CheckCountrySet()
       {
           if (!Country.IsBusinessObjectNull())
           {
               return null;
           }

           return new FailedValidationResult
               {
                   ErrorMessage = Resources.UnLocationCountryIsMandatoryErrorMessage,
                   ErrorType = FailedValidationType.Error,
                   RuleName = "UnLocationCountryIsMandatoryRuleName"
               };
       }

       /// <summary>
       /// Whitespace-only names fail because the name is trimmed first, e.g. "   " trims to an
       /// empty string.
       /// </summary>
       private IFailedValidationResult CheckNamePopulated()
       {
           if (Name != null && Name.Trim() != string.Empty)
           {
               return null;
           }

           return new FailedValidationResult
           {
               ErrorMessage = Resources.UnLocationNameIsMandatoryErrorMessage,
               ErrorType = FailedValidationType.Error,
               RuleName = "UnLocationNameIsMandatoryRuleName"
           };
       }

       /// <summary>
       /// Unlike the name check there is no trim, so a code made of spaces passes here, and
       /// CheckCodeMatchesCountry then uses its first two characters as the ISO prefix.
       /// </summary>
       private IFailedValidationResult CheckCodePopulated()
       {
           if (!string.IsNullOrEmpty(Code))
           {
               return null;
           }

           return new FailedValidationResult
           {
               ErrorMessage = Resources.UnLocationPortCodeIsMandatoryErrorMessage,
               ErrorType = FailedValidationType.Error,
               RuleName = "UnLocationCodeIsMandatoryRuleName"
           };
       }
       #endregion //Validation


   }
}
