/*
 * Exception whose message joins the entity's type name, or a column name, directly to the given
 * text with no separator.
 */
using System;

namespace NORVATIA.Framework.DataAccess
{
    public class EntityAttributeExecption : Exception
    {
        public EntityAttributeExecption()
        {
        }

        public EntityAttributeExecption(object entity, string message)
            : base(entity.GetType().ToString() + message)
        {
        }

        public EntityAttributeExecption(string columnName, string message)
            : base(columnName + message)
        {
        }
    }
}
