using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
using FensaFen.Util;
using System.Xml.XPath;
using System.Linq.Expressions;
using CYRETIX.Common;
using DevExpress.Data;
using CYRETIX.Sequoia.Common;
using Omu.ValueInjecter;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public partial class DeclarationPartyBase : CYRETIXBusinessObject
    {
    }
}
