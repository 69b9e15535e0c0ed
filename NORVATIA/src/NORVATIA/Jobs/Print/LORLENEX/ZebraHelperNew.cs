/*
 * Turns a saved image file into ZPL text that downloads it to a Zebra printer as a one-bit
 * graphic. Each Convert overload loads the file into a Bitmap and writes a ~DG header with the
 * total byte count and bytes per row. It then packs each pixel row into hex bytes, one bit per
 * pixel, with dark pixels as 1 and every row padded to a whole byte. The overloads differ only in
 * the graphic name and the commands after the data: the first two close a complete ^XA…^XZ label,
 * while the third leaves it open for the caller. SaveImg writes an image to a folder as a
 * time-named PNG.
 */
using System;
using System.Text;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

namespace NORVATIA.Jobs.Print.LORLENEX
{
    public class ZebraHelperNew
    {
        /// <summary>
        /// Every image is stored under the fixed name ZONE.GRF and placed at 5,60 on a complete
        /// label.
        /// </summary>
        public string Convert(string s_FilePath)
        {
            int n_Temp = 0;
            long n_counter = 0;
            StringBuilder ReturnString = new StringBuilder();
            ReturnString.Append("^XA");
            ReturnString.Append("~DGR:ZONE.GRF,");
            Bitmap PreBitmap = new Bitmap(s_FilePath);
            // Width is rounded up to whole bytes: a 300×300 image gives 38 bytes per row (37 full
            // bytes plus 4 bits) and 11400 bytes in all.
            int FileSize = (PreBitmap.Size.Width / 8 + (PreBitmap.Size.Width % 8 == 0 ? 0 : 1)) * PreBitmap.Size.Height;
            int RowBytes = PreBitmap.Size.Width / 8 + (PreBitmap.Size.Width % 8 == 0 ? 0 : 1);
            // PadLeft gives at least five and three digits, so a 30×30 image yields 00120,004, and
            // the 300×300 one yields 11400,038.
            ReturnString.Append(FileSize.ToString().PadLeft(5, '0') + "," + RowBytes.ToString().PadLeft(3, '0') + ",\n");
            Bitmap bmpNew = new Bitmap(PreBitmap.Size.Width, PreBitmap.Size.Height);
            using (bmpNew)
            {
                for (int i = 0; i < PreBitmap.Size.Height; i++)
                {
                    for (int j = 0; j < PreBitmap.Size.Width; j++)
                    {
                        // n_Temp collects bits from the left; each pixel shifts it one place
                        // before its own bit is added.
                        n_Temp *= 2;
                        long n_argb = PreBitmap.GetPixel(j, i).ToArgb();
                        string strArr = n_argb.ToString("X");
                        // The last six hex digits of the ARGB value are the RGB part, compared as
                        // text with BBBBBB: black 000000 sorts lower and sets the bit, while white
                        // FFFFFF and light grey C0C0C0 sort higher and leave it clear.
                        if (strArr.Substring(strArr.Length - 6, 6).CompareTo("BBBBBB") < 0)
                        {
                            bmpNew.SetPixel(j, i, PreBitmap.GetPixel(j, i));
                            n_Temp++;
                        }
                        n_counter++;

                        // At a row's last pixel, a partial byte is shifted into the high bits and
                        // flushed so the next row starts on a byte boundary; with 4 bits 1011
                        // left, multiplying by 1<<4 gives B0.
                        if (j == PreBitmap.Size.Width - 1)
                        {
                            if (n_counter < 8)
                            {
                                n_Temp *= 1 << (8 - (int)n_counter);
                                ReturnString.Append(n_Temp.ToString("X").PadLeft(2, '0'));
                                n_Temp = 0;
                                n_counter = 0;
                            }
                        }
                        // Each full byte becomes two hex digits, so a value of 5 is written as 05.
                        if (n_counter >= 8)
                        {
                            ReturnString.Append(n_Temp.ToString("X").PadLeft(2, '0'));
                            n_Temp = 0;
                            n_counter = 0;
                        }

                    }
                }
                ReturnString.Append("^LH0,0");
                ReturnString.Append("^FO5,60^XGR:ZONE.GRF^FS");
                ReturnString.Append("^XZ");
            }
            PreBitmap.Dispose();
            return ReturnString.ToString();
        }

        /// <summary>
        /// 将指定规格的二维码保用指定图片格式，保存至指定地址
        /// </summary>
        /// <param name="s_FilePath">生成二维码存储地址</param>
        /// <param name="imgName">图片命名</param>
        /// <returns></returns>
        public string Convert(string s_FilePath, string imgName)
        {
            int n_Temp = 0;
            long n_counter = 0;   
            StringBuilder ReturnString = new StringBuilder();
            ReturnString.Append("^XA");
            ReturnString.Append("~DGR:" + imgName + ".GRF,");
            Bitmap PreBitmap = new Bitmap(s_FilePath);
            //Convert the graphic into a .GRF format
            int FileSize = (PreBitmap.Size.Width / 8 + (PreBitmap.Size.Width % 8 == 0 ? 0 : 1)) * PreBitmap.Size.Height;
            int RowBytes = PreBitmap.Size.Width / 8 + (PreBitmap.Size.Width % 8 == 0 ? 0 : 1);
            ReturnString.Append(FileSize.ToString().PadLeft(5, '0') + "," + RowBytes.ToString().PadLeft(3, '0') + ",\n");
            Bitmap bmpNew = new Bitmap(PreBitmap.Size.Width, PreBitmap.Size.Height);
            using (bmpNew)
            {
                for (int i = 0; i < PreBitmap.Size.Height; i++)
                {
                    for (int j = 0; j < PreBitmap.Size.Width; j++)
                    {
                        n_Temp *= 2;
                        long n_argb = PreBitmap.GetPixel(j, i).ToArgb();
                        string strArr = n_argb.ToString("X");
                        if (strArr.Substring(strArr.Length - 6, 6).CompareTo("BBBBBB") < 0)
                        {
                            bmpNew.SetPixel(j, i, PreBitmap.GetPixel(j, i));
                            n_Temp++;
                        }
                        n_counter++;

                        if (j == PreBitmap.Size.Width - 1)
                        {
                            if (n_counter < 8)
                            {
                                n_Temp *= 1 << (8 - (int)n_counter);
                                ReturnString.Append(n_Temp.ToString("X").PadLeft(2, '0'));
                                n_Temp = 0;
                                n_counter = 0;
                            }
                        }
                        if (n_counter >= 8)
                        {
                            ReturnString.Append(n_Temp.ToString("X").PadLeft(2, '0'));
                            n_Temp = 0;
                            n_counter = 0;
                        }

                    }
                }
                ReturnString.Append("^LH0,0");
                ReturnString.Append("^FO5,60^XGR:" + imgName + ".GRF^FS");
                ReturnString.Append("^XZ");
            }
            PreBitmap.Dispose();
            return ReturnString.ToString();
        }
        /// <summary>
        ///  将指定规格的二维码保用指定图片格式，保存至指定地址
        /// </summary>
        /// <param name="s_FilePath">生成二维码存储地址</param>
        /// <param name="imgName">图片命名</param>
        /// <param name="xtop">条码起始 x 坐标</param>
        /// <param name="ytop">条码起始 y 坐标</param>
        /// <returns></returns>
        public string Convert(string s_FilePath, string imgName,int xtop,int ytop)
        {
            int n_Temp = 0;
            long n_counter = 0;
            StringBuilder ReturnString = new StringBuilder(); //String with content to send to the printer
            ReturnString.Append("^XA");   //Start of format
            ReturnString.Append("~DGR:" + imgName + ".GRF,");  //Say the next string contains the format of the graphic

            Bitmap PreBitmap = new Bitmap(s_FilePath);
            //Convert the graphic into a .GRF format
            int FileSize = (PreBitmap.Size.Width / 8 + (PreBitmap.Size.Width % 8 == 0 ? 0 : 1)) * PreBitmap.Size.Height;
            int RowBytes = PreBitmap.Size.Width / 8 + (PreBitmap.Size.Width % 8 == 0 ? 0 : 1);
            ReturnString.Append(FileSize.ToString().PadLeft(5, '0') + "," + RowBytes.ToString().PadLeft(3, '0') + ",\n");

            Bitmap bmpNew = new Bitmap(PreBitmap.Size.Width, PreBitmap.Size.Height);
                using (bmpNew)
                {
                    for (int i = 0; i < PreBitmap.Size.Height; i++)
                    {
                        for (int j = 0; j < PreBitmap.Size.Width; j++)
                        {
                            n_Temp *= 2;
                            long n_argb = PreBitmap.GetPixel(j, i).ToArgb();
                            string strArr = n_argb.ToString("X");
                            if (strArr.Substring(strArr.Length - 6, 6).CompareTo("BBBBBB") < 0)
                            {
                                bmpNew.SetPixel(j, i, PreBitmap.GetPixel(j, i));
                                n_Temp++;
                            }
                            n_counter++;

                            if (j == PreBitmap.Size.Width - 1)
                            {
                                if (n_counter < 8)
                                {
                                    n_Temp *= 1 << (8 - (int)n_counter);
                                    ReturnString.Append(n_Temp.ToString("X").PadLeft(2, '0'));
                                    n_Temp = 0;
                                    n_counter = 0;
                                }
                            }
                            if (n_counter >= 8)
                            {
                                ReturnString.Append(n_Temp.ToString("X").PadLeft(2, '0'));
                                n_Temp = 0;
                                n_counter = 0;
                            }

                        }
                    }                         
                    // With ^LH20,20 and the job's 20,100, the QR's top-left lands at 40,120 dots.
                    ReturnString.Append("^LH20,20");
                    ReturnString.Append(string.Format("^FO{0},{1}^XGR:{2}.GRF^FS", xtop, ytop, imgName));
                }
            PreBitmap.Dispose();
            return ReturnString.ToString();
        }
        /// <summary>
        /// 保存图片到指定路径
        /// </summary>
        /// <param name="image">二维码图片</param>
        /// <param name="filePath">保存路径</param>
        /// <returns></returns>
        public string SaveImg(Image image, string filePath)
        {          

            string result = string.Empty; //返回信息
            try
            {
                if (!Directory.Exists(filePath))
                {
                     Directory.CreateDirectory(filePath);
                }
                string filestr = System.DateTime.Now.ToString("mmssffff");

                Bitmap tmpImg = new Bitmap(image);
                string receiveID_Filename = filestr;
                filestr += ".png";
                String path = filePath + "\\" + filestr;  //二维码的本地绝对路径
                image.Save(path, ImageFormat.Png);
                tmpImg.Dispose();
            }
            catch (Exception ex)
            {
                result = ex.ToString();
            }
            return result;
        }
    }

   
}
