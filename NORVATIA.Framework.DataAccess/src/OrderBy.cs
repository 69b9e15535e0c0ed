/*
 * Sort direction for PagerUtil.MsSqlPager; any value other than DESC sorts ascending.
 */
namespace NORVATIA.Framework.DataAccess
{
    public enum OrderBy
    {
        DESC,
        ESC
    }
}
