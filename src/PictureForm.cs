using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace 三电极熔接系统
{
    /// <summary>
    /// 局部放大: opened by a double-click on a preview. Shows the camera frame around mousePos
    /// (frame pixels, Y measured from the bottom); the shown square has the side of the preview's
    /// red box, preview.width / 2^selectIndex frame pixels. Closing removes the red box.
    /// </summary>
    public class PictureForm : Form
    {
        public PointF mousePos;
        private readonly CameraPreview preview;
        private readonly CameraCreate camera;
        private readonly object frameLock = new object();
        private byte[] frameData;
        private int frameWidth;
        private int frameHeight;
        private readonly ComboBox cbZoom = new ComboBox { Name = "cbZoom", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(80, 8), Width = 80 };
        private readonly PictureBox pbZoom = new PictureBox { Name = "pbZoom", Location = new Point(0, 40), Size = new Size(600, 600), BackColor = Color.Black };

        public PictureForm(PointF mousePos, string headText)
        {
            this.mousePos = mousePos;
            preview = headText == "X" ? MainForm.cameraPreview_X : MainForm.cameraPreview_Y;
            camera = headText == "X" ? MainForm.camera_X : MainForm.camera_Y;
            Text = headText + " 局部放大";
            ClientSize = new Size(600, 640);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Controls.Add(new Label { Text = "放大倍数", Location = new Point(10, 12), AutoSize = true });
            Controls.AddRange(new Control[] { cbZoom, pbZoom });

            cbZoom.Items.AddRange(new object[] { "1×", "2×", "4×", "8×" });
            cbZoom.SelectedIndex = Math.Max(0, Math.Min(preview.selectIndex, 3));
            cbZoom.SelectedIndexChanged += (s, e) =>
            {
                //预览上的红框随倍数缩放
                preview.IndexChange(cbZoom.SelectedIndex);
                preview.Invalidate();
                pbZoom.Invalidate();
            };
            pbZoom.Paint += pbZoom_Paint;
            if (camera != null)
            {
                camera.NewFrame += Camera_NewFrame;
            }
            FormClosed += (s, e) =>
            {
                if (camera != null)
                {
                    camera.NewFrame -= Camera_NewFrame;
                }
                preview.doubleClick = false;
                preview.Invalidate();
            };
        }

        /* 放大中心改变（预览拖动红框后调用）
        * 参数  无
        * 返回  无
        */
        public void ChangeCenterPos()
        {
            pbZoom.Invalidate();
        }

        /* 新帧：复制灰度图像数据
        * 参数  无
        * 返回  无
        */
        private void Camera_NewFrame(object sender, NewFrameEventArgs e)
        {
            lock (frameLock)
            {
                frameWidth = e.Frame.iWidth;
                frameHeight = e.Frame.iHeight;
                if (frameData == null || frameData.Length != frameWidth * frameHeight)
                {
                    frameData = new byte[frameWidth * frameHeight];
                }
                Marshal.Copy(e.FrameData, frameData, 0, frameData.Length);
            }
            pbZoom.Invalidate();
        }

        /* 绘制放大区域：帧中以mousePos为中心、边长为红框大小的区域铺满窗口
        * 参数  无
        * 返回  无
        */
        private void pbZoom_Paint(object sender, PaintEventArgs e)
        {
            lock (frameLock)
            {
                int side = (int)(preview.width / Math.Pow(2, preview.selectIndex));
                Rectangle src = new Rectangle((int)mousePos.X - side / 2, frameHeight - (int)mousePos.Y - side / 2, side, side);
                Rectangle clip = Rectangle.Intersect(src, new Rectangle(0, 0, frameWidth, frameHeight));
                if (frameData == null || clip.Width <= 0 || clip.Height <= 0)
                {
                    return;
                }
                using (Bitmap bmp = new Bitmap(clip.Width, clip.Height, PixelFormat.Format32bppRgb))
                {
                    BitmapData bd = bmp.LockBits(new Rectangle(0, 0, clip.Width, clip.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
                    int[] row = new int[clip.Width];
                    for (int y = 0; y < clip.Height; y++)
                    {
                        for (int x = 0; x < clip.Width; x++)
                        {
                            row[x] = frameData[(clip.Y + y) * frameWidth + clip.X + x] * 0x010101;
                        }
                        Marshal.Copy(row, 0, bd.Scan0 + y * bd.Stride, clip.Width);
                    }
                    bmp.UnlockBits(bd);
                    float scale = (float)pbZoom.Width / side;
                    e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                    e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
                    e.Graphics.DrawImage(bmp, (clip.X - src.X) * scale, (clip.Y - src.Y) * scale, clip.Width * scale, clip.Height * scale);
                }
            }
        }
    }
}
