/*
 * NTP roles, where NONE is explicitly 0 and so the default; PRIMARY is 1 and BACKUP is 2.
 */
namespace Logical3300Family
{
    public enum eNTPRole
    {
        NONE = 0,
        PRIMARY,
        BACKUP
    }
}
