/*
 * Two states plus NA pinned to -1, so the default value is DISABLED rather than NA.
 */
namespace Logical3300Family
{
    public enum eSTATUS { DISABLED, ENABLED, NA = -1 };
}
