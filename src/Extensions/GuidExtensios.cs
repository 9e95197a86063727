/*
 * Extension methods that tell whether a Guid, plain or nullable, holds something other than the
 * default (empty) value.
 */
using System;

namespace Evsatia.PagoDataTypes.Extensions
{
    public static class GuidExtensios
    {
        public static bool HasValidValue(this Guid guid)
        {
            return guid != default(Guid);
        }

        /// <summary>
        /// A null argument returns false before the comparison with the default Guid is reached.
        /// </summary>
        public static bool HasValidValue(this Guid? guid)
        {
            return guid != null && guid.HasValue && guid != default(Guid);
        }
    }
}
