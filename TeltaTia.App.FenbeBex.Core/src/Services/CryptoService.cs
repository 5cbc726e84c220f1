using System;
using System.Linq;

namespace TeltaTia.App.FenbeBex.Core.Services
{
    /// <summary>
    /// Builds a string by joining parts in a given order.
    /// </summary>
    public static class CryptoService
    {
        public static string SecureString(string[] parts, int[] order)
        {
            // The lengths must match, but each index is only checked when it is used; a repeated
            // index uses that part twice and skips another.
            if (parts.Length != order.Length)
            {
                throw new ArgumentException("input parameter lenghts do not match");
            }

            // Obsecure URL a little by specifying parts in seemingly random order.
            var orderedParts = order.Aggregate((string)null, (current, i) => current + parts[i]);
            // Null when both arrays are empty; otherwise, with parts {"a","b","c"} and order
            // {2,0,1}, the result is "cab".
            return orderedParts;
        }
    }
}
