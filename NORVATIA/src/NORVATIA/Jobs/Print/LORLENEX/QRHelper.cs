/*
 * Builds QR code images with the ThoughtWorks QRCodeEncoder. CreateCode_Choose and CreateCode_
 * each map string options onto encoder settings and encode the data. CreateCode_ also takes a text
 * encoding, stretches the result to a fixed pixel size through KiResizeImage and disposes the
 * unscaled image. The two methods spell modes differently: CreateCode_Choose matches AlphaNumeric
 * exactly, while CreateCode_ upper-cases its input and matches ALPHA_NUMERIC.
 */
using System;
using System.Text;
using ThoughtWorks.QRCode.Codec;
using System.Drawing.Imaging;
using System.Drawing;

namespace NORVATIA.Jobs.Print.LORLENEX
{
    public class QRHelper
    {

        /// <summary>
        /// 生存二维码
        /// </summary>
        /// <param name="strData">字符串</param>
        /// <param name="qrEncoding">QR码编码模式 Byte|AlphaNumeric|Numeric</param>
        /// <param name="level">容错率 L|M|Q|H</param>
        /// <param name="version">二维码大小级数（1至40）</param>
        /// <param name="scale">1至20(值越大生成的二维码图片越大)</param>
        /// <returns>生成的二维码Bitmap</returns>
        public Image CreateCode_Choose(string strData, string qrEncoding, string level, int version, int scale)
        {
            QRCodeEncoder qe = new QRCodeEncoder();
            // Matching is case-sensitive; any other value, byte in lowercase included, falls back
            // to byte mode.
            switch (qrEncoding)
            {
                case "Byte":
                    qe.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
                    break;
                case "AlphaNumeric":
                    qe.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.ALPHA_NUMERIC;
                    break;
                case "Numeric":
                    qe.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.NUMERIC;
                    break;
                default:
                    qe.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
                    break;
            }
            qe.QRCodeScale = scale;
            qe.QRCodeVersion = version;
            // Only L, M and Q are matched; anything else, lowercase letters included, gives level
            // H.
            switch (level)
            {
                case "L":
                    qe.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.L;
                    break;
                case "M":
                    qe.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;
                    break;
                case "Q":
                    qe.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.Q;
                    break;
                default:
                    qe.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.H;
                    break;
            }

            // Encodes with the encoder's own default text encoding, unlike CreateCode_, and
            // returns the image unscaled.
            Image img = qe.Encode(strData);
            string filestr = System.DateTime.Now.ToString("yyyymmddhhmmssfff") + ".jpg";
            return img;

        }
        /// <summary>
        /// 生存二维码
        /// </summary>
        /// <param name="strData">字符串</param>
        /// <param name="qrEncoding">QR码编码模式 Byte|AlphaNumeric|Numeric</param>
        /// <param name="level">容错率 L|M|Q|H</param>
        /// <param name="version">二维码大小级数（1至40）</param>
        /// <param name="scale">1至20(值越大生成的二维码图片越大)</param>
        public Image CreateCode_(string strData, string encoding, string level, int version, int scale, Encoding U, int newW, int newH)
        {
            QRCodeEncoder qe = new QRCodeEncoder();
            // encoding must not be null; after upper-casing, byte matches BYTE, while a value with
            // no match leaves the encoder's default mode untouched.
            encoding = encoding.ToUpper();
            if (encoding == "BYTE")
            {
                qe.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
            }
            else if (encoding == "ALPHA_NUMERIC")
            {
                qe.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.ALPHA_NUMERIC;
            }
            else if (encoding == "NUMERIC")
            {
                qe.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.NUMERIC;
            }
            // If either setter throws, the exception is swallowed and the encoder keeps the value
            // it already had.
            try
            {
                qe.QRCodeScale = scale;
            }
            catch (System.Exception e)
            {
            }
            try
            {
                qe.QRCodeVersion = version;
            }
            catch (System.Exception e)
            {
            }
            // There is no fallback here: a level other than L, M, Q or H, such as lowercase h,
            // keeps the encoder's default.
            switch (level)
            {
                case "L":
                    qe.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.L;
                    break;
                case "M":
                    qe.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;
                    break;
                case "Q":
                    qe.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.Q;
                    break;
                case "H":
                    qe.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.H;
                    break;
            }


            // Encodes with the supplied Encoding U; the print job passes UTF-8.
            Image img = qe.Encode(strData, U);
            Image encoded = img;
            // Stretches to newW×newH whatever the source shape, then frees the unscaled image;
            // when the resize fails, the method returns null.
            img = KiResizeImage(img, newW, newH, 0);
            encoded.Dispose();

            return img;
        }
        /// <summary>
        /// 重设大小，可使图片失真
        /// </summary>
        /// <param name="bmp">原始图Image对象</param>
        /// <param name="newW">新的宽度</param>
        /// <param name="newH">新的高度</param>
        /// <param name="Mode">保留着，暂时未用</param>
        /// <returns>处理以后的图片</returns>
        public static Image KiResizeImage(Image bmp, int newW, int newH, int Mode)
        {
            try
            {
                // The caller owns both images, and bmp is not disposed here; any exception yields
                // null instead of propagating, so callers must test for null.
                Image b = new Bitmap(newW, newH);
                Graphics g = Graphics.FromImage(b);
                // 插值算法的质量
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                // Draws the whole source into the whole target, so a 200×200 code sized to 300×300
                // is scaled by 1.5 on each axis.
                g.DrawImage(bmp, new Rectangle(0, 0, newW, newH), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
                g.Dispose();

                return b;
            }
            catch
            {
                return null;
            }
        }
    }
}
