/*
 * Defers loading a lookup's entity list until its popup opens. The QueryPopUp handler fetches the
 * entities for the query and assigns the same new list to both the repository item and the
 * editor's own properties.
 */
using DevExpress.XtraEditors.Repository;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor.Controls
{
    public static class RepositoryItemLookUpEditListLoader
    {
        public static void BindQueryPopUp<T>( RepositoryItemLookUpEditBase lookUpEdit, RdbQuery rdbQuery, IPersistenceController persistenceController ) where T : Entity
        {
            // The list counts as unloaded when it is null or holds exactly one item, the
            // null-entity placeholder that the edit-control repository seeds; any other count,
            // including zero, skips the fetch.
            lookUpEdit.QueryPopUp += ( sender, e ) =>
                                        {
											// don't reload records if they were already loaded
											if ( lookUpEdit.DataSource != null && ( (BindableList<T>) lookUpEdit.DataSource ).Count != 1 )
											{
												return;
											}
											
											RepositoryItemLookUpEdit backingLookUpEdit = ( (DevExpress.XtraEditors.LookUpEdit) sender ).Properties;
                                            var entities = new BindableList<T>();
                                            entities.AddRange( persistenceController.FetchEntities<T>( rdbQuery ) );
                                            backingLookUpEdit.DataSource = entities;
                                            lookUpEdit.DataSource = entities;
                                        };
        }
    }
}
