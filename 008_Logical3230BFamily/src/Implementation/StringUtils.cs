/*
 * Computes a 32-bit FNV-1a hash over the UTF-16 chars of a string, and returns zero for null.
 */
namespace Logical3230BFamily.Implementation
{
    sealed class StringUtils
    {
        internal static uint ComputeStringHash(string s)
        {
            uint hash = 0;
            if (s != null)
            {
                hash = 2166136261u;
                // Each whole char is XORed in before the multiply, and the product wraps modulo
                // 2^32.
                for (int i = 0; i < s.Length; i++)
                    hash = (s[i] ^ hash) * 16777619u;
            }
            return hash;
        }
    }
}
