/*
 * Holds one shared string constant, the web address of a store page.
 */
namespace Game
{
    public static class Commons
    {
        public const string TC_STORE_URL = "https://store.example/client/r2.htm";
    }
}
