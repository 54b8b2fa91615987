/*
 * Record types numbered 0, 1, 2, then explicitly 4 and 5, leaving 3 unnamed; Unk follows as 6.
 */
namespace Logical3300Family
{
    public enum eRecordType
    {
        DataRecord, EndOfFile, ExtendedSegmentAddress,
        ExtendedLinearAddress=4, StartLinearAddress=5, Unk
    }
}
