// Stand-in for the one member of Boo.Lang's runtime that src/ calls (no registry serves Boo.Lang).
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>Null for null, the value itself when it already is of the type, else converted.</summary>
        public static object Coerce(object value, Type toType)
        {
            if (value == null || toType.IsInstanceOfType(value)) return value;
            return Convert.ChangeType(value, toType);
        }
    }
}
