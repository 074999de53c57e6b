/*
 * Discards every debug message, since DbgOut has an empty body.
 */
namespace SofTailCore
{
    public static class DBG
    {
        public static void DbgOut(string msg)
        {
        }

    }
}
