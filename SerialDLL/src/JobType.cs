/*
 * Holds one static byte constant, Write_EVA, with the value 33.
 */
namespace SerialDLL
{
    public static class JobType
    {
        public static readonly byte Write_EVA = 33;
    }
}
