/*
 * Selects which Database subclass DatabaseFactory creates: Oracle or MsSql.
 */
namespace NORVATIA.Framework.DataAccess
{
    public enum DatabaseType
    {
        Oracle,
        MsSql
    }
}
