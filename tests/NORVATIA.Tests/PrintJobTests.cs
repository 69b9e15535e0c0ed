/*
 * Tests the label graphics parts without a database. ZebraHelperNew.Convert packs a PNG into a
 * graphic download-and-recall command string, and QRHelper draws a QR image that is checked by
 * decoding it back with ZXing. Printer.TextToHex and RawPrinterHelper together put a caption
 * graphic into a spool folder. Png writes the throwaway images that Convert reads.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using NORVATIA.Jobs.Print.LORLENEX;
using Printers.Zebra;
using Xunit;

namespace NORVATIA.Tests
{
    public class PrintJobTests
    {
        /// <summary>Saves a white width×height PNG whose listed pixels of row 0 are black.</summary>
        private static string Png(int width, int height, params int[] black)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // The pixels of a new Bitmap start as transparent black, so the image is
                    // painted white before the listed pixels are set black.
                    g.Clear(Color.White);
                }
                foreach (int x in black)
                {
                    bmp.SetPixel(x, 0, Color.Black);
                }
                bmp.Save(path, ImageFormat.Png);
            }
            return path;
        }

        [Fact]
        public void ConvertPacksOneBitPerPixelAndPadsEachRow()
        {
            ZebraHelperNew zebra = new ZebraHelperNew();
            // A width of 10 needs 2 bytes per row, and 2 rows make 4 bytes. In row 0, pixels 0 to
            // 3 give F0 and pixel 9 gives 40; row 1 is 0000. Hence F0400000 with counts 00004 and
            // 002, and an 8-pixel row with pixels 0 and 7 black packs to 81.
            Assert.Equal("^XA~DGR:T.GRF,00004,002,\nF0400000^LH20,20^FO20,100^XGR:T.GRF^FS",
                zebra.Convert(Png(10, 2, 0, 1, 2, 3, 9), "T", 20, 100));
            Assert.Equal("^XA~DGR:T.GRF,00001,001,\n81^LH20,20^FO20,100^XGR:T.GRF^FS",
                zebra.Convert(Png(8, 1, 0, 7), "T", 20, 100));
        }

        [Fact]
        public void QrImageDecodesBackToItsText()
        {
            Image img = new QRHelper().CreateCode_("S-库位A01", "BYTE", "H", 8, 4, Encoding.UTF8, 300, 300);
            Assert.Equal(new Size(300, 300), img.Size);
            ZXing.BarcodeReader reader = new ZXing.BarcodeReader();
            // Decoding as UTF-8 recovers the Chinese text, which shows the QR payload was written
            // as UTF-8 bytes.
            reader.Options.CharacterSet = "UTF-8";
            Assert.Equal("S-库位A01", reader.Decode((Bitmap)img).Text);
        }

        [Fact]
        public void CaptionGraphicIsSpooledAsOneRawJobPerSend()
        {
            // A printer of its own, installed under the stand-in spooler's default root beside the program.
            string printer = "Label " + Guid.NewGuid().ToString("N");
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "spool", printer);
            Directory.CreateDirectory(folder);

            string graphic = new Printer().TextToHex("库位:A01-02", "ABC", 20);
            string zpl = "^XA" + graphic + "^FT320,170^XGABC,3,3^FS^FO20,20^FD库位A01^FS^XZ";
            Assert.True(RawPrinterHelper.SendStringToPrinter(printer, zpl));
            // An unknown printer name makes the send return false rather than throw.
            Assert.False(RawPrinterHelper.SendStringToPrinter("No Such Printer", zpl));

            string[] jobs = Directory.GetFiles(folder);
            // The first job on a new printer is expected as 000001.prn, holding the string
            // exactly.
            Assert.Equal(new[] { "000001.prn" }, Array.ConvertAll(jobs, Path.GetFileName));
            Assert.Equal(zpl, File.ReadAllText(jobs[0]));
            // 20 rows of whole bytes, two hex digits a byte, some of them dark.
            Match m = Regex.Match(graphic, "^~DGABC.GRF,(\\d+),(\\d+),([0-9A-F]+)$");
            Assert.True(m.Success);
            // The header gives the total byte count and then the bytes per row, so the total must
            // be 20 times the row width.
            int total = int.Parse(m.Groups[1].Value), row = int.Parse(m.Groups[2].Value);
            Assert.Equal(20 * row, total);
            Assert.Equal(2 * total, m.Groups[3].Length);
            Assert.Matches("[1-9A-F]", m.Groups[3].Value);
            // Removes this test's printer folder together with its job file.
            Directory.Delete(folder, true);
        }
    }
}
