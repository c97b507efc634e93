/*
 * Agent is the business object for one row of the Agent table. Its stored fields come from
 * AgentDataRow; this class adds a combined message code, soft deletion, a factory that starts
 * records active, and validation. ValidateThis runs five checks in a fixed order, each appending
 * to one shared list. The typed overload filters that full list rather than running fewer checks.
 * Whenever Code is set, the duplicate check queries through the entity's PersistenceManager on
 * every validation call.
 */
using System; 
using System.Collections.Generic; 
using System.Linq;
using System.Data;  
using System.Text; 

using FensaFen.Persistence; 
using FensaFen.Persistence.Rdb; 
 
using FensaFen.Util; 
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;
using Omu.ValueInjecter;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.BusinessObjectModel { 
  [Serializable]
  public sealed class Agent : AgentDataRow, IRoleDiscovery, ICyretixBusinessObject
	{ 

		#region private

    /// <summary>
    /// The private parameterless constructor chains to the builder constructor with null.
    /// </summary>
    private Agent() : this(null) {}
    public Agent(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    #endregion

    #region Public API and Overrides  

    /// <summary>
    /// Code and AgentName only pass through to the base so that the grid column attribute can be
    /// attached here.
    /// </summary>
    [EntityListGridColumn(true, 10, 50)]
    public override string Code
    {
      get { return base.Code; }
      set { base.Code = value; }
    }

    [EntityListGridColumn(true, 20, 200)]
    public override string AgentName
    {
      get { return base.AgentName; }
      set { base.AgentName = value; }
    }

    /// <summary>
    /// Appends Code, then the linked location's IATA port code, with no separator, and skips any
    /// part that is null or empty. For example, Code "X1" with port "ABC" gives "X1ABC", with no
    /// location it gives "X1", and with neither it gives an empty string.
    /// </summary>
    public String MessageCode
    {
      get
      {
        StringBuilder messageCode = new StringBuilder();

        if (!string.IsNullOrEmpty(Code))
        {
          messageCode.Append(Code);
        }

        // Casting to object forces a plain reference test, so no == overload on the location type
        // is involved.
        if ((object)UnLocation != null && !string.IsNullOrEmpty(UnLocation.IataPortCode))
        {
          messageCode.Append(UnLocation.IataPortCode);
        }

        return messageCode.ToString();
      }

    }


    /// <summary>
    /// Marks the Entity as Deleted
    /// </summary>
    public override void Delete()
    {
      // Deletion is soft: the record is kept and only IsActive is cleared.
      this.IsActive = false;
    }

    public static Agent Create(PersistenceManager manager)
    {
      var retval = CYRETIXBusinessObject.Create<Agent>(manager);
      retval.IsActive = true;
      return retval;
    }

    public override string ToString()
    {
      // A null Code becomes an empty string, so ToString never returns null.
      return this.Code ?? string.Empty;
    }

    #endregion

    #region IDiscoverRole Members

    public List<IRole> GetListOfRoles()
    {
      throw new NotImplementedException();
    }

    #endregion


    #region Validation

    public override IEnumerable<IFailedValidationResult> ValidateThis(FailedValidationType validationType)
    {
      // Every rule below reports FailedValidationType.Error, so any other type gives an empty
      // sequence even though all five checks, including the query, still run.
      return ValidateThis().Where(x => x.ErrorType == validationType);
    }

    public override IEnumerable<IFailedValidationResult> ValidateThis()
    {
      var results = new List<IFailedValidationResult>();
      ValidateAgentCodePopulated(results);
      ValidateAgentCodeAlreadyExists(results);
      ValidateAgentNamePopulated(results);
      ValidateAirportCodePopulated(results);
      ValidateAgentTypePopulated(results);

      return results;
    }

    private void ValidateAgentCodeAlreadyExists(List<IFailedValidationResult> results)
    {
      // An empty Code is already reported by the mandatory check, so no lookup is made and only
      // one error results.
      if (string.IsNullOrEmpty(this.Code)) { return; }

      // Any entity returned by the library query counts as a conflict; zero results add nothing.
      if (this.PersistenceManager.GetEntities<Agent>(RdbQueryLibrary.GetAgentsWithSameName(this)).Count > 0)
      {
        results.Add(new FailedValidationResult
                      {
                        ErrorMessage = BusinessObjectStringResources.AgentValidationAgentInUseErrorMessage,
                        ErrorType = FailedValidationType.Error,
                        RuleName = "AgentCodeIsInUse"
                      });
      }
    }

    private void ValidateAgentTypePopulated(List<IFailedValidationResult> results)
    {
      // The rule name and message call this the agent type, but the check is on the linked
      // community service provider.
      if (this.CommunityServiceProvider.IsBusinessObjectNull())
      {
        results.Add(new FailedValidationResult
                    {
                      ErrorMessage = BusinessObjectStringResources.AgentValidationAgentTypeMandatoryErrorMessage,
                      ErrorType = FailedValidationType.Error,
                      RuleName = "AgentTypeIsMandatory"
                    });
      }
    }

    private void ValidateAirportCodePopulated(List<IFailedValidationResult> results)
    {
      if (this.UnLocation.IsBusinessObjectNull())
      {
        results.Add(new FailedValidationResult
                      {
                        ErrorMessage = BusinessObjectStringResources.AgentValidationAirportMandatoryErrorMessage,
                        ErrorType = FailedValidationType.Error,
                        RuleName = "AgentAirportCodeIsMandatory"
                      });
      }
    }

    private void ValidateAgentCodePopulated(List<IFailedValidationResult> results)
    {
      if (string.IsNullOrEmpty(this.Code))
      {
        results.Add(new FailedValidationResult
                      {
                        ErrorMessage = BusinessObjectStringResources.AgentValidationAgentCodeMandatoryErrorMessage,
                        ErrorType = FailedValidationType.Error,
                        RuleName = "AgentCodeIsMandatory" 
                      });
      }
    }

    private void ValidateAgentNamePopulated(List<IFailedValidationResult> results)
    {
      if (string.IsNullOrEmpty(this.AgentName))
      {
        results.Add(new FailedValidationResult
                      {
                        ErrorMessage = BusinessObjectStringResources.AgentValidationAgentNameMandatoryErrorMessage,
                        ErrorType = FailedValidationType.Error,
                        RuleName = "AgentNameIsMandatory" 
                      });
      }
    }
 
    #endregion


  } // End of class Agent
	
} // End of namespace
