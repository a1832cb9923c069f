/*
 * Stand-in for the program's own string-hiding routine: it decodes nothing and returns the text unchanged.
 */
namespace Obsalin
{
    public static class Module1
    {
        public static string SERT(string text, int key) => text;
    }
}
