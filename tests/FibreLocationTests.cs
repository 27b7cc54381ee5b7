/*
 * Tests the fibre locator by drawing synthetic camera frames with FibreImages, turning each into
 * an 8-bit grey buffer and running FibreProc's Partition, Location and GetResult on it. Locate
 * writes a temporary PNG, reads it back, converts every pixel to luma and deletes the file. It
 * then pins the grey buffer and passes its address to FibreProc through a BitmapInfo. The two
 * tests check the fibre count, the side, the tip position, the direction vector, the cleave angle,
 * the end-face points and the diameter of each located fibre.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

namespace 三电极熔接系统.Tests
{
    /// <summary>
    /// The fibre locator (FibreLocation stand-in) through FibreProc, as CameraPreview calls it, on
    /// 8-bit frames made like the camera images (1280x1024, bands 125 px wide, centre y 512).
    /// </summary>
    public class FibreLocationTests
    {
        [Fact]
        public void FindsNoneOneLeftOneRightAndTwoFibres()
        {
            Assert.Empty(Locate(null, null));

            DllInvoke.FIBREINFO[] left = Locate(-40, null);
            Assert.Single(left);
            // The left tip is drawn at 640 - 40 = 600 px; Direction 1 marks the left fibre and 2
            // marks the right one.
            AssertFibre(left[0], 1, 600, 0);

            DllInvoke.FIBREINFO[] right = Locate(null, 100);
            Assert.Single(right);
            // The right tip is drawn at 640 + 100 = 740 px.
            AssertFibre(right[0], 2, 740, 0);

            // offsetY 30 moves both band centres to y 542, and the tips land at 640 - 150 = 490
            // and 640 + 40 = 680.
            DllInvoke.FIBREINFO[] two = Locate(-150, 40, 30);
            Assert.Equal(2, two.Length);
            AssertFibre(two[0], 1, 490, 30);
            AssertFibre(two[1], 2, 680, 30);
        }

        [Fact]
        public void MeasuresTiltAndCleaveAngle()
        {
            // 左光纤向右下倾斜1°、右光纤反向; 左端面斜切2°
            DllInvoke.FIBREINFO[] two = Locate(-40, 40, 0, 1, 2);
            Assert.Equal(2, two.Length);
            // Location[0] and Location[1] are read as a direction vector, so atan2 of them gives
            // the fibre's tilt in degrees; the right band is drawn with the tilt negated, so it
            // reads -1°.
            Assert.Equal(1, Math.Atan2(two[0].Location[1], two[0].Location[0]) * 180 / Math.PI, 0.05);
            Assert.Equal(-1, Math.Atan2(two[1].Location[1], two[1].Location[0]) * 180 / Math.PI, 0.05);
            // 图像中端面从竖直量起, 所以偏离轴向垂直面: 左 2°+1°, 右 -1°
            Assert.Equal(3, two[0].CleavingAngle * 180 / Math.PI, 0.05);
            Assert.Equal(-1, two[1].CleavingAngle * 180 / Math.PI, 0.05);
            // 端面两点: 上边点在左, 下边点在右 (tan2°*62.5 ≈ 2.2 px)
            Assert.InRange(two[0].Endface[0] - two[0].Endface[2], -4.6, -4.1);
            // The width across the band is the drawn 125 px, checked to the nearest pixel.
            Assert.Equal(125, two[0].Diameter, 0);
        }

        /// <summary>One fibre: side, tip x and y (pixels, pixel centres at integers), no tilt, square cleave, width.</summary>
        private static void AssertFibre(DllInvoke.FIBREINFO f, int direction, double tipX, double offsetY)
        {
            Assert.Equal(direction, f.Direction);
            // A one-pixel window below the drawn edge x accepts either pixel on each side of an
            // antialiased edge.
            Assert.InRange(f.Location[2], tipX - 1, tipX);
            // The band centre may be found up to one pixel above the drawn centre y.
            Assert.InRange(f.Location[3], 511 + offsetY, 512 + offsetY);
            // With no tilt, the direction vector must be (1, 0) to three decimals.
            Assert.Equal(1, f.Location[0], 3);
            Assert.Equal(0, f.Location[1], 3);
            Assert.Equal(0, f.CleavingAngle, 2);
            Assert.Equal(125, f.Diameter, 0);
        }

        /// <summary>Runs Partition, Location and GetResult on a grey frame made from the camera image.</summary>
        private static DllInvoke.FIBREINFO[] Locate(float? leftTipX, float? rightTipX, float offsetY = 0, float tilt = 0, float cleave = 0)
        {
            // The GUID gives each call its own file, so tests that run at once cannot overwrite
            // each other's image.
            string path = Path.Combine(Path.GetTempPath(), "fibreloc-" + Guid.NewGuid() + ".png");
            byte[] grey;
            int width, height;
            try
            {
                FibreImages.Write(path, leftTipX, rightTipX, offsetY, tilt, cleave);
                using (var bmp = new Bitmap(path))
                {
                    width = bmp.Width;
                    height = bmp.Height;
                    grey = new byte[width * height];
                    // Reading as Format32bppRgb gives one int per pixel, with red in bits 16-23,
                    // green in bits 8-15 and blue in bits 0-7; rows are addressed by Stride, not
                    // by width.
                    BitmapData bd = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
                    int[] row = new int[width];
                    for (int y = 0; y < height; y++)
                    {
                        Marshal.Copy(bd.Scan0 + y * bd.Stride, row, 0, width);
                        for (int x = 0; x < width; x++)
                        {
                            int c = row[x];
                            // Integer luma with 299/587/114 weights and +500 for rounding:
                            // background (200,200,200) gives 200500/1000 = 200, the bands give 40,
                            // and antialiased edges fall in between.
                            grey[y * width + x] = (byte)((((c >> 16) & 255) * 299 + ((c >> 8) & 255) * 587 + (c & 255) * 114 + 500) / 1000);
                        }
                    }
                    bmp.UnlockBits(bd);
                }
            }
            finally
            {
                // Runs even if drawing or reading throws, so no temporary file is left behind.
                File.Delete(path);
            }
            // Pinning keeps the array at one address while FibreProc reads through the raw
            // pointer; it is freed only after FibreProc is disposed.
            GCHandle pin = GCHandle.Alloc(grey, GCHandleType.Pinned);
            try
            {
                var info = new DllInvoke.BitmapInfo();
                info.bitmap.bmBitsPixel = 8;
                info.bitmap.bmBits = pin.AddrOfPinnedObject();
                info.bitmap.bmWidth = width;
                info.bitmap.bmHeight = height;
                using (var fp = new FibreProc(ref info))
                {
                    // Partition returns the fibre count, Location must return the same count, and
                    // GetResult is then read for indices 0 to count-1.
                    int count = fp.Partition();
                    Assert.Equal(count, fp.Location());
                    var result = new DllInvoke.FIBREINFO[count];
                    for (uint i = 0; i < count; i++)
                    {
                        result[i] = fp.GetResult(i);
                    }
                    return result;
                }
            }
            finally
            {
                pin.Free();
            }
        }
    }
}
