// Stand-in for the program's string decoder, which is not part of this source: SERT decodes
// nothing and hands the text back as it is.
namespace Obsalin
{
    public static class Module1
    {
        public static string SERT(string text, int key)
        {
            return text;
        }
    }
}
