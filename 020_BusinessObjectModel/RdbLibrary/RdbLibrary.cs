namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary {
    using System;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    public static class TextMessageQueries {
        // Gets all TextMessages
        public static RdbQuery GetAllTextMessages() {
            RdbQuery query = new RdbQuery(typeof(TextMessage));
            return query;
        }

        public static RdbQuery GetTextMessagesLastXDays(int days) {
            RdbQuery query = GetAllTextMessages();

            query.AddClause(TextMessageDataRow.CreatedOnEntityColumn, EntityQueryOp.GT, DateTime.Now.AddDays(-days));

            return query;
        }

        public static RdbQuery GetTextMessagesLastXDaysByBadges(int days, TextMessageFolder folder, System.Collections.Generic.IList<Badge> badges) {
            RdbQuery query = GetTextMessagesLastXDays(days);
            var subQuery = GetRecipientSenderSubquery(folder, query);         
   
            foreach (Badge badge in badges) {
                subQuery.AddClause(TextMessageUserDataRow.CodeEntityColumn, EntityQueryOp.EQ, badge.Role);
            }


            for (int i = 0; i < badges.Count - 1; i++) {
                subQuery.AddOperator(EntityBooleanOp.Or);
            }
            
            // Return no results - just in case we actually have a junior manager who has not been assigned badges, so they don't see all of them.
            // Or in situations where this is somehow called by the wrong role of staff and can't be bothered making multiple methods.
            if (badges.Count == 0) {
                subQuery.AddClause(TextMessageUserDataRow.CodeEntityColumn, EntityQueryOp.EQ, null);
            }

            return query;
        }

        private static RdbSubquery GetRecipientSenderSubquery(TextMessageFolder folder, RdbQuery query) {
            RdbSubquery subQuery;

            if (folder == TextMessageFolder.Inbox) {
                subQuery = query.AddSubquery(EntityRelations.TextMessageUser_TextMessage_Recipient);
            }
            else {
                subQuery = query.AddSubquery(EntityRelations.TextMessageUser_TextMessage_Sender);
            }

            return subQuery;
        }     
    }
}
