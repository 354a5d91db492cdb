/*
 * Swaps each CRLF pair for a <BR> marker and back; lone CR or LF characters pass through
 * unchanged.
 */
namespace SELSATO.MELMEBEX.ZALRITIX.IO.Common
{
    public static class BRConverter
    {
        public static string EncodeBreak(string source)
        {
            return source.Replace("\r\n", "<BR>");
        }

        public static string DecodeBreak(string source)
        {
            return source.Replace("<BR>", "\r\n");
        }
    }
}
