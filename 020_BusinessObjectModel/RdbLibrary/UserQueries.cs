/*
 * Builds single-user queries by user id, from either a User object or a raw Guid.
 */
using System;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary {
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    public class UserQueries {
        // Gets the current logged in user
        // ReSharper disable UnusedMethodReturnValue.Global
        public static RdbQuery GetLoggedInUserQuery(User user) {
            // ReSharper restore UnusedMethodReturnValue.Global
            return new RdbQuery(typeof (User), UserDataRow.UserIDEntityColumn, EntityQueryOp.EQ, user.UserID);
        }

        public static RdbQuery GetUserByUserId(Guid userId) {
            return new RdbQuery(typeof (User), UserDataRow.UserIDEntityColumn, EntityQueryOp.EQ, userId);
        }
    }
}
