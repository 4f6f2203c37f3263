// This class helps converting non-ASCII characters to html encoded string so that 
// the recipient can view the non-ASCII character representation of the string. At the receiver side,
// the string will be wrongly encoded when it comes from non-windows machine and the default server encoding is
// windows-1252. For example 吉 (U+5409) comes with utf-8 encoding (0xe5 0x90 0x89), 
// in windows machine 0x5409 can not be found in the windows-1252 mapping table, so it is 
// replaced with 3F and becomes ? at the end.
// The solution to this problem is to encode those non-ASCII chars with html encoding, so the
// the receiver will have html representation of the chars, in this case, 吉 will be shown as &#21513; in the string.

using System;
using log4net;
using System.Reflection;

namespace SelriTor
{
    public class HtmlEncodeForNonASCII
    {
        private static readonly log4net.ILog logger =
            log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static string Convert(string text)
        {
            logger.Debug("Convert(string text) get called.");
            char[] chars = text.ToCharArray();
            String encodedString = String.Empty;

            int convertedCode;

            foreach (char c in chars)
            {
                convertedCode = System.Convert.ToInt32(c);
                if (convertedCode > 127)
                {
                    encodedString += String.Format("&#{0};", convertedCode);
                }
                else // for ASCII chars leave as is
                {
                    encodedString += c;
                }
            }
            logger.Debug("Convert(string text) called successfully.");
            return encodedString;
        }
    }
}
