using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models
{
   public class AccountToAccountAddressRelator
   {
      private readonly Dictionary<System.Guid, GetAccountPoco> m_AccountPocos = new Dictionary<System.Guid, GetAccountPoco>();

      public GetAccountPoco Map(GetAccountPoco accountPoco, GetAccountAddressPoco accountAddressPoco)
      {
         if (accountPoco == null)
         {
            return null;
         }

         if (!m_AccountPocos.ContainsKey(accountPoco.AccountId))
         {
            m_AccountPocos.Add(accountPoco.AccountId, accountPoco);

            // Because of the way PetaPoco works (when calling one of the overrides for Query()),  
            // we need to load the list here (not in the constructor) because the reference has to
            // be non-null so PetaPoco can operate on the internal collection
            accountPoco.AccountAddresses = new List<GetAccountAddressPoco>
            {
               accountAddressPoco
            };
            // We must return the account poco as the first new account poco mapped.
            // Any other rows will have this first poco updated via the ContainsKey call
            // and PetaPoco needs the mapped poco in the return
            return accountPoco;
         }

         m_AccountPocos[accountPoco.AccountId].AccountAddresses.Add(accountAddressPoco);
         return null;
      }
   }
}
