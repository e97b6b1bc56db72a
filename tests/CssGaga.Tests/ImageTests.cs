/*
 * Passes single image files to FuckCss and checks what is written. The tests cover jpg re-encoding
 * and its hd option, png-to-jpg conversion, greying that keeps the format, and the iPhone option
 * that halves @2x images and writes icons. Results are read through Load, so no test keeps a built
 * file locked.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using TALVANEX;
using Xunit;

namespace CssGaga.Tests
{
    public class ImageTests : TestEnv
    {
        /// <summary>
        /// Random colours seeded with 1 give the same picture on every run. A noisy jpg does not
        /// shrink to almost nothing, so a quality change shows in the file size.
        /// </summary>
        private string Noise(string relative)
        {
            string file = Image(relative, 64, 64, Color.White);
            Random random = new Random(1);
            using (Bitmap bmp = Load(file))
            {
                for (int x = 0; x < 64; x++)
                    for (int y = 0; y < 64; y++)
                        bmp.SetPixel(x, y, Color.FromArgb(random.Next(256), random.Next(256), random.Next(256)));
                // Saves over the flat white file that Image wrote, now holding the noise.
                bmp.Save(file, ImageFormat.Jpeg);
            }
            return file;
        }

        [Fact]
        public void JpgIsWrittenAgainAndHdKeepsMore()
        {
            string jpg = Noise("css/photo.jpg");
            string png = Image("css/flat.png", 4, 4, Color.Red);
            GagaOperator.FuckCss(jpg);
            GagaOperator.FuckCss(png);
            byte[] plain = File.ReadAllBytes(Path.Combine(Dest, "css", "photo.jpg"));
            // A png built with no option set must be copied byte for byte.
            Assert.Equal(File.ReadAllBytes(png), File.ReadAllBytes(Path.Combine(Dest, "css", "flat.png")));
            // Config replaces the settings, so the second build has only chkJpgHd on, and its
            // output is read from temp.
            Config("chkJpgHd", "1");
            GagaOperator.FuckCss(jpg);
            byte[] hd = File.ReadAllBytes(Temp("photo.jpg"));
            // The plain build must re-encode the jpg rather than copy it, and the hd output must
            // be larger than the plain one.
            Assert.NotEqual(File.ReadAllBytes(jpg), plain);
            Assert.True(hd.Length > plain.Length);
            using (Bitmap bmp = Load(Temp("photo.jpg")))
            {
                Assert.Equal(ImageFormat.Jpeg.Guid, bmp.RawFormat.Guid);
            }
        }

        [Fact]
        public void ToJpgWritesJpgOnWhiteAndSkipsGrey()
        {
            Config("chkToJpg", "1", "chkGray", "1");
            // A fully transparent png becomes logo.jpg on a white ground, which brightness above
            // 0.95 at the centre shows. No png is left in temp.
            GagaOperator.FuckCss(Image("css/logo.png", 8, 8, Color.Transparent));
            Assert.False(File.Exists(Temp("logo.png")));
            using (Bitmap bmp = Load(Path.Combine(Dest, "css", "logo.jpg")))
            {
                Assert.Equal(ImageFormat.Jpeg.Guid, bmp.RawFormat.Guid);
                Assert.True(bmp.GetPixel(4, 4).GetBrightness() > 0.95);
            }
            GagaOperator.FuckCss(Image("css/red.png", 8, 8, Color.Red));
            using (Bitmap bmp = Load(Temp("red.jpg")))
            {
                // chkGray is on, yet red stays red (R above 200, G below 60), so the jpg
                // conversion comes without greying.
                Assert.True(bmp.GetPixel(4, 4).R > 200 && bmp.GetPixel(4, 4).G < 60);
            }
        }

        [Fact]
        public void GrayKeepsTheFormat()
        {
            Config("chkGray", "1");
            GagaOperator.FuckCss(Image("css/red.gif", 8, 8, Color.Red));
            using (Bitmap bmp = Load(Path.Combine(Dest, "css", "red.gif")))
            {
                Assert.Equal(ImageFormat.Gif.Guid, bmp.RawFormat.Guid);
                Color c = bmp.GetPixel(4, 4);
                // All three channels must be equal and within 8 of 76, the grey for pure red,
                // while the file stays a gif.
                Assert.True(c.R == c.G && c.G == c.B && Math.Abs(c.R - 76) < 8);
            }
        }

        [Fact]
        public void IPhoneHalvesRetinaImagesAndMakesIcons()
        {
            Config("chkiPhone", "1");
            GagaOperator.FuckCss(Image("css/btn@2x.png", 40, 20, Color.Red));
            GagaOperator.FuckCss(Image("css/app.png", 512, 512, Color.Blue));
            using (Bitmap bmp = Load(Path.Combine(Dest, "css", "btn.png")))
            {
                Assert.Equal(new Size(20, 10), bmp.Size);
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(10, 5).ToArgb());
            }
            // After the 512x512 app.png is built, icons of 57, 114, 72 and 144 pixels must exist
            // in temp, each as png.
            foreach (var icon in new[] { Tuple.Create("Icon.png", 57), Tuple.Create("Icon@2x.png", 114), Tuple.Create("Icon-72.png", 72), Tuple.Create("Icon-72@2x.png", 144) })
            {
                using (Bitmap bmp = Load(Temp(icon.Item1)))
                {
                    Assert.Equal(new Size(icon.Item2, icon.Item2), bmp.Size);
                    Assert.Equal(ImageFormat.Png.Guid, bmp.RawFormat.Guid);
                }
            }
            // The destination css folder must hold exactly seven files.
            Assert.Equal(7, Directory.GetFiles(Path.Combine(Dest, "css")).Length);
        }
    }
}
