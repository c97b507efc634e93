using System.Security.Permissions;
using FensaFen.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel {
}
