/*
 * Declares native font-rendering entry points and wraps one of them to turn text into printer
 * graphic data.
 */
using System.Text;
using System.Runtime.InteropServices;
namespace Printers.Zebra
{
    public class Printer
    {
        [DllImport("FNTHEX32.DLL", EntryPoint = "GETFONTHEX")]
        public static extern int GETFONTHEX(string chnstr, string fontname, string chnname, int orient,
            int height, int width, int bold, int italic, StringBuilder param1);
        [DllImport("Eltronp.dll", EntryPoint = "PrintHZ")]
        public static extern int PrintHZ(int Lpt, int x, int y, string HZBuf,
            string FontName, int FontSize, int FontStyle);
        /// <summary>
        /// Renders text in the 宋体 font at the given height, bold, not italic, under the graphic
        /// name textId into a 6144-character buffer; the returned count ret decides how many
        /// characters are kept.
        /// </summary>
        public string TextToHex(string text,string textId,int height)
        { 
            StringBuilder sb = new StringBuilder(6144); 
            int ret=0;
            ret = GETFONTHEX(text,"宋体", textId,0,
                height, //height
                0,   //width
                1, 0, sb);
            return sb.ToString().Substring(0,ret);
        }
    }
}
