/*
 * Three internal values: Insert, Update and Delete.
 */
namespace NORVATIA.Framework.DataAccess
{
    internal enum CommandBuilderType
    {
        Insert,
        Update,
        Delete
    }
}
