using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace 三电极熔接系统.Tests
{
    /// <summary>
    /// Camera images for the camera stand-in: a lit 1280x1024 background with dark fibre bands
    /// 125 px wide, the left one entering from the left edge and the right one from the right.
    /// Tips are given from the frame centre; null leaves that fibre out.
    /// </summary>
    public static class FibreImages
    {
        public static void Write(string path, float? leftTipX, float? rightTipX, float offsetY = 0, float tiltDegrees = 0, float cleaveDegrees = 0)
        {
            using (var bmp = new Bitmap(1280, 1024, PixelFormat.Format24bppRgb))
            using (Graphics g = Graphics.FromImage(bmp))
            using (var brush = new SolidBrush(Color.FromArgb(40, 40, 40)))
            {
                g.Clear(Color.FromArgb(200, 200, 200));
                g.SmoothingMode = SmoothingMode.AntiAlias;
                float cy = 512 + offsetY;
                double tilt = Math.Tan(tiltDegrees * Math.PI / 180);
                double cleave = Math.Tan(cleaveDegrees * Math.PI / 180) * 62.5;
                if (leftTipX.HasValue)
                {
                    float tip = 640 + leftTipX.Value;
                    g.FillPolygon(brush, Band(tip, -2000, cy, tilt, cleave));
                }
                if (rightTipX.HasValue)
                {
                    float tip = 640 + rightTipX.Value;
                    g.FillPolygon(brush, Band(tip, 2000, cy, -tilt, 0));
                }
                bmp.Save(path, ImageFormat.Png);
            }
        }

        /// <summary>A band from the tip to far outside the frame, tilted about the tip.</summary>
        private static PointF[] Band(float tipX, float farX, float cy, double tilt, double cleave)
        {
            float far = (float)(cy + (farX - tipX) * tilt);
            return new[]
            {
                new PointF(tipX - (float)cleave, cy - 62.5f), new PointF(farX, far - 62.5f),
                new PointF(farX, far + 62.5f), new PointF(tipX + (float)cleave, cy + 62.5f)
            };
        }
    }
}
