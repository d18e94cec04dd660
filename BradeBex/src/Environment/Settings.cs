/*
 * Holds one mutable static limit on effective stack size in big blinds, starting at 10.
 */
namespace BradeBex.Environment
{
    public static class Settings
    {
        public static int MaximumQualifiedEffectiveStackSizeInBigBlinds = 10;
    }
}
