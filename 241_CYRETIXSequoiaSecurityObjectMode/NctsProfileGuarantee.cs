using System;
using System.Data;
using System.Security.Principal;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
  [Serializable]
  public sealed class NctsProfileGuarantee : NctsProfileGuaranteeDataRow, IModifiedByNameAndTimeStamp
  {
    /// <summary>Default constructor is marked private to ensure the  NctsProfileGuarantee may only
    /// be created thru the Create method of the data table.</summary>
    private NctsProfileGuarantee() : this(null)
    {
    }

    /// <summary>This constructor is only invoked by the NewRowFromBuilder method then the
    /// table is creating a new row.</summary>
    public NctsProfileGuarantee(DataRowBuilder pRowBuilder) : base(pRowBuilder)
    {
    }

    internal static NctsProfileGuarantee Create(NctsProfile nctsProfile)
    {
      var createdEntity = Create<NctsProfileGuarantee>(nctsProfile.PersistenceManager);
      createdEntity.NctsProfile = nctsProfile;
      var pUser = WindowsIdentity.GetCurrent();
      if (pUser != null)
      {
        createdEntity.CreatedBy = pUser.Name;
      }
      createdEntity.CreatedOn = DateTime.Now;
      return createdEntity;
    }
  }
}
