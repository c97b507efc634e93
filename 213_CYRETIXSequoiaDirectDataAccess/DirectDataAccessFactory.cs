/*
 * Creates data contexts from a connection string read from configuration on the first call, and
 * forwards enum-to-key lookups to PrimaryKeyAttribute.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DirectDataAccess
{
    public static class DirectDataAccessFactory
    {  
        /// <summary>
        /// Shared by all callers and filled once, so later configuration changes are not seen by
        /// this process.
        /// </summary>
        private static String m_ConnectionString = null;

        public static DataContext Create()
        {
            if (m_ConnectionString == null)
            {
                // Only the RdbKeys entry named "default" is used; if none exists, Create throws
                // before building a context.
                var connection = FensaFenConfig.Instance.RdbKeys.Where(x => x.Name == "default").DefaultIfEmpty(null).FirstOrDefault();

                if (connection == null) 
                    throw new InvalidOperationException("Unable to find FensaFen.IbConfig to set ConnectionString");

                m_ConnectionString = connection.Connection;
            }

            return new DataContext(m_ConnectionString);
        }

        public static Guid GetPrimaryKey<TEnum>(TEnum value)
        {
            return PrimaryKeyAttribute.GetPrimaryKey<TEnum>(value);
        }

        public static TEnum GetEnum<TEnum>(Guid id)
        {
            return PrimaryKeyAttribute.GetEnum<TEnum>(id);
        }
    }
}
