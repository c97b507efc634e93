/*
 * Mail recipient kinds numbered from 1, so the default value 0 matches none of them.
 */
namespace CYRETIX.Common.MapiMail
{
    public enum RecipientType
    {
        To = 1,
        CC = 2,
        BCC = 3
    }
}
