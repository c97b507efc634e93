/*
 * A response row that is always created against an existing header, inheriting that header's
 * persistence manager and stamped with the local time of creation.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [System.Serializable]
    public sealed class DepResponse : DepResponseDataRow
    {
        private DepResponse( ) : this ( null )
        {
        }

        public DepResponse( System.Data.DataRowBuilder pRowBuilder ) : base ( pRowBuilder )
        {
        }

        internal static DepResponse Create ( DepHeader depHeader )
        {
            // A null header throws here, before any row exists.
            DepResponse vResponse = CYRETIXBusinessObject.Create<DepResponse> ( depHeader.PersistenceManager );
            vResponse.DepHeader = depHeader;
            vResponse.ResponseDateTime = System.DateTime.Now;
            return ( vResponse );
        }
    }
}
