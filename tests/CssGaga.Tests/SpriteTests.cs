/*
 * Checks sprite building in three parts. An auto-sprite css must place each slice, without
 * overlap, where its background-position says. A slice image must give a css snippet and debug log
 * rows. The optimal packer must beat a single column. Positions are read back from the css with a
 * regex and compared with pixel colours in the sprite image.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mapper;
using TALVANEX;
using Xunit;

namespace CssGaga.Tests
{
    public class SpriteTests : TestEnv
    {
        [Fact]
        public void AutoSpritePlacesEachSliceAtTheWrittenPosition()
        {
            Config("chkSprite", "1");
            Color[] colors = { Color.Red, Color.Lime, Color.Blue };
            Image("css/slice/a.png", 10, 20, colors[0]);
            Image("css/slice/b.png", 30, 5, colors[1]);
            Image("css/slice/c.png", 7, 7, colors[2]);
            GagaOperator.FuckCss(Write("css/s.source.css", ".a{background:url(slice/a.png) no-repeat}.b{background-image:url('slice/b.png');top:0}.c{background:url(slice/c.png)}.d{background:url(slice/a.png)}"));
            string css = Css(Path.Combine(Dest, "css", "s.css"));
            // Each match captures x and y after the sprite url, as 0 or a negative pixel offset,
            // in declaration order a, b, c, d.
            MatchCollection places = Regex.Matches(css, @"url\(sprite/s\.png\)[^;}]*;background-position:(0|-\d+px) (0|-\d+px)");
            Assert.Equal(4, places.Count);
            Assert.Contains("no-repeat;background-position:", css);
            var boxes = new List<Rectangle>();
            using (Bitmap sprite = Load(Path.Combine(Dest, "css", "sprite", "s.png")))
            {
                int[][] sizes = { new[] { 10, 20 }, new[] { 30, 5 }, new[] { 7, 7 } };
                for (int i = 0; i < 3; i++)
                {
                    // The offsets are negative, so negating them gives the slice's top-left corner
                    // in the sprite. Its top-left and bottom-right pixels must both have the
                    // slice's colour.
                    int x = -int.Parse(places[i].Groups[1].Value.Replace("px", ""));
                    int y = -int.Parse(places[i].Groups[2].Value.Replace("px", ""));
                    boxes.Add(new Rectangle(x, y, sizes[i][0], sizes[i][1]));
                    Assert.Equal(colors[i].ToArgb(), sprite.GetPixel(x, y).ToArgb());
                    Assert.Equal(colors[i].ToArgb(), sprite.GetPixel(x + sizes[i][0] - 1, y + sizes[i][1] - 1).ToArgb());
                }
            }
            // d reuses a.png, so its position text must equal a's.
            Assert.Equal(places[0].Groups[0].Value.Split(';')[1], places[3].Groups[0].Value.Split(';')[1]);
            Assert.DoesNotContain(boxes, a => boxes.Any(b => a != b && a.IntersectsWith(b)));
            // Exactly two distinct file list entries are expected.
            Assert.Equal(2, Logs("filelist").Distinct().Count());
        }

        [Fact]
        public void SliceImagesGiveTheirCodeAndTestPageRows()
        {
            // %filename% becomes the slice name and $ becomes its width, height and image, as the
            // expected snippet shows.
            Config("sliceCode", ".%filename%{$}", "chkDebug", "1");
            string slice = Image("css/slice/icon.png", 12, 8, Color.Red);
            GagaOperator.FuckCss(slice);
            Assert.Equal(new[] { ".icon{width:12px;height:8px;background-image:url(slice/icon.png)}" }, Logs("slice"));
            Assert.Equal(Logs("slice"), Logs("_gaga_slice"));
            Assert.Equal(new[] { "icon" }, Logs("_gaga_slice_file"));
            // The autosprite row holds the css folder with a trailing separator.
            Assert.Equal(Path.Combine(Site, "css") + Path.DirectorySeparatorChar, Logs("_gaga_autosprite")[0]);
            // Building a lone slice writes nothing to the destination.
            Assert.False(Directory.Exists(Path.Combine(Dest, "css")));
        }

        /// <summary>
        /// Gives the mapper only a size, with no image behind it.
        /// </summary>
        private class Box : IImageInfo
        {
            public int Width { get; set; }
            public int Height { get; set; }
        }

        [Fact]
        public void OptimalMapperPacksWithoutOverlapInNoMoreAreaThanAColumn()
        {
            // The multiply-and-modulo steps give varied sizes, widths 8 to 32 and heights 6 to 24.
            // For example, i = 3 gives 8 + 21 = 29 by 6 + 33 % 19 = 20.
            var images = Enumerable.Range(0, 40).Select(i => (IImageInfo)new Box { Width = 8 + i * 7 % 25, Height = 6 + i * 11 % 19 }).ToList();
            Sprite sprite = new MapperOptimalEfficiency<Sprite>(new Canvas()).Mapping(images);
            var boxes = sprite.MappedImages.Select(m => new Rectangle(m.X, m.Y, m.ImageInfo.Width, m.ImageInfo.Height)).ToList();
            Assert.Equal(40, boxes.Count);
            Assert.DoesNotContain(boxes, a => boxes.Any(b => a != b && a.IntersectsWith(b)));
            Assert.True(boxes.All(b => b.Right <= sprite.Width && b.Bottom <= sprite.Height));
            // The optimal layout's area must not exceed that of all images stacked in one column.
            Assert.True(sprite.Area <= new MapperVerticalOnly<Sprite>().Mapping(images).Area);
        }
    }
}
