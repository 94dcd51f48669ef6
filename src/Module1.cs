namespace MøllBitBoard
{
    /// <summary>
    /// The C runtime's pseudo random generator, so that NotG's hash keys come out the same on
    /// every start and on every runtime.
    /// </summary>
    public static class Module1
    {
        static uint state = 1;

        public static void srand(uint seed)
        {
            state = seed;
        }

        /// <summary>
        /// Returns a value from 0 to 32767.
        /// </summary>
        public static int rand()
        {
            state = state * 214013u + 2531011u;
            return (int)((state >> 16) & 0x7FFF);
        }
    }
}
