/*
 * Shared constants: two marker strings for a first and second grid, and three integer codes.
 */
namespace AR_Plus
{
    public static class Constants
    {
        public const string searchStringFirstGrid = "ARPLUS#GRID#ONE#";
        public const string searchStringSecondGrid = "ARPLUS#GRID#TWO#";

        public const int kUsername = 0;
        public const int kPassword = 1;
        public const int kAuthToken = 2;
    }
}
