/*
 * Drives the X camera preview of the started device through the shared UI thread and checks what
 * it shows: the position, tilt and cleave labels as fibre images are written, the grid, centre
 * lines and guide outlines, the point-distance and circle tools, and the zoom window. Each test
 * changes images, display switches or static measuring state and puts them back in a finally
 * block, so the next test in the "Device" collection starts from the earlier state. Drawings are
 * checked by running OnPaint into a bitmap and probing or counting pixels of exact colours. Mouse
 * input comes from invoking the protected On… methods by reflection.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace 三电极熔接系统.Tests
{
    /// <summary>
    /// The live previews with fibre detection (labels, grid, centre lines, guides), the
    /// measuring tools and the zoom window, on the started device.
    /// </summary>
    [Collection("Device")]
    public class PreviewTests
    {
        /// <summary>
        /// The collection fixture is shared by every test in the "Device" collection, so images
        /// written here stay in place for the next test unless they are written back.
        /// </summary>
        private readonly DeviceFixture device;

        public PreviewTests(DeviceFixture device)
        {
            this.device = device;
        }

        [Fact]
        public void LabelsShowBothFibresTheirMovesTiltAndCleave()
        {
            // The finally block writes the default pair back even when an assertion throws, so a
            // failure here does not leave moved or tilted fibres for later tests.
            try
            {
                // 两根光纤: 尖端在 -40/+40 px (0.5 µm/px), 无倾斜, 平切
                Assert.True(WaitLabels(() => Near("lbLeftPosZ", -20.2) && Near("lbRightPosZ", 19.8)
                    && Near("lbLeftPosX", 0.2) && Near("lbRightPosX", 0.2) && Near("lbLeftPosY", 0.2) && Near("lbRightPosY", 0.2)
                    && Near("lbAngleLeftX", 0) && Near("lbAngleRightY", 0) && Near("lbCutAngleLeft", 0) && Near("lbCutAngleRight", 0)));
                // At 0.2 µm off centre the X label is DodgerBlue; the next step shows it turning
                // red once the offset passes the limit.
                Assert.Equal(Color.DodgerBlue, TestUi.Run(() => TestUi.Find(device.Form, "lbLeftPosX").ForeColor));

                // 移动光纤: 标签随之移动, 偏离中心超过 1 µm 变红
                device.WriteImages(-100, 60, 20);
                // Worked numbers: the defaults read -40 px × 0.5 = -20 → -20.2 and +40 px → 19.8,
                // so every reading carries a -0.2 shift. Tips at -100 and +60 px then read -50.2
                // and 29.8, and a 20 px lateral shift gives -10 + 0.2 = -9.8 in both X and Y.
                Assert.True(WaitLabels(() => Near("lbLeftPosZ", -50.2) && Near("lbRightPosZ", 29.8)
                    && Near("lbLeftPosX", -9.8) && Near("lbRightPosY", -9.8)));
                // -9.8 µm is well past 1 µm, so the label colour is red.
                Assert.Equal(Color.Red, TestUi.Run(() => TestUi.Find(device.Form, "lbLeftPosX").ForeColor));

                // 倾斜 1°: 角度变红; 图像中端面竖直, 故切割角为两视图合成的 1.4°
                device.WriteImages(-40, 40, 0, 1);
                // The fourth argument tilts both fibres by 1°: +1 on the left and -1 on the right
                // in X. The cleave label combines both views, √(1² + 1²) ≈ 1.41, which falls
                // within Near's 0.15 of 1.4.
                Assert.True(WaitLabels(() => Near("lbAngleLeftX", 1) && Near("lbAngleRightX", -1) && Near("lbAngleLeftY", 1)
                    && Near("lbCutAngleLeft", 1.4) && Near("lbCutAngleRight", 1.4)));
                Assert.Equal(Color.Red, TestUi.Run(() => TestUi.Find(device.Form, "lbAngleLeftX").ForeColor));

                // 左端面斜切 2°: 两视图合成 2.8°
                device.WriteImages(-40, 40, 0, 0, 2);
                // The fifth argument cleaves only the left end face at 2°. Combined over both
                // views this gives 2√2 ≈ 2.83, within 0.15 of 2.8. The tilt stays 0 and the right
                // cleave is unchanged.
                Assert.True(WaitLabels(() => Near("lbCutAngleLeft", 2.8) && Near("lbCutAngleRight", 0) && Near("lbAngleLeftX", 0)));
            }
            finally
            {
                // Only the first two arguments are given, so tilt and cleave go back to zero.
                device.WriteImages(-40, 40);
            }
            // Waiting outside the finally block makes the test fail if the restored images are not
            // picked up, rather than leaving the next test to see stale labels.
            Assert.True(WaitLabels(() => Near("lbLeftPosZ", -20.2) && Near("lbCutAngleLeft", 0)));
        }

        [Fact]
        public void LabelsShowOneSideOrNoFibre()
        {
            try
            {
                // null means no fibre on that side. The missing side's Z and Y labels show the
                // "无光纤!" text, while its X, angle and cleave labels go empty.
                device.WriteImages(-40, null);
                Assert.True(WaitLabels(() => Near("lbLeftPosZ", -20.2) && Near("lbLeftPosY", 0.2) && Near("lbCutAngleLeft", 0)
                    && Text("lbRightPosZ") == "无光纤!" && Text("lbRightPosY") == "无光纤!" && Text("lbRightPosX") == ""
                    && Text("lbAngleRightX") == "" && Text("lbCutAngleRight") == ""));

                // The mirror case is the right fibre alone. The left Y and X labels and the left
                // angle and cleave labels are checked for the same text or blank.
                device.WriteImages(null, 40);
                Assert.True(WaitLabels(() => Near("lbRightPosZ", 19.8) && Near("lbRightPosY", 0.2) && Near("lbCutAngleRight", 0)
                    && Text("lbLeftPosZ") == "无光纤!" && Text("lbLeftPosY") == "无光纤!" && Text("lbLeftPosX") == ""
                    && Text("lbAngleLeftY") == "" && Text("lbCutAngleLeft") == ""));

                // With both sides empty, both cleave labels are blank.
                device.WriteImages(null, null);
                Assert.True(WaitLabels(() => Text("lbLeftPosZ") == "无光纤!" && Text("lbRightPosZ") == "无光纤!"
                    && Text("lbLeftPosY") == "无光纤!" && Text("lbRightPosY") == "无光纤!"
                    && Text("lbCutAngleLeft") == "" && Text("lbCutAngleRight") == ""));
                // The no-fibre text is drawn in red.
                Assert.Equal(Color.Red, TestUi.Run(() => TestUi.Find(device.Form, "lbLeftPosZ").ForeColor));
            }
            finally
            {
                device.WriteImages(-40, 40);
            }
            // The same settle check after restoring as in the previous test.
            Assert.True(WaitLabels(() => Near("lbLeftPosZ", -20.2) && Near("lbRightPosZ", 19.8)));
        }

        [Fact]
        public void GridCentreLinesGuidesAndGridIntervalDrawAndGo()
        {
            CameraPreview preview = MainForm.cameraPreview_X;
            CheckBox wgx = (CheckBox)TestUi.Find(device.Form, "cbWGX");
            CheckBox zxx = (CheckBox)TestUi.Find(device.Form, "cbZXX");
            CheckBox lkx = (CheckBox)TestUi.Find(device.Form, "cbLKX");
            // The three switches and the interval text are read before anything changes, so the
            // finally block can put back whatever state the form had.
            bool[] was = TestUi.Run(() => new[] { wgx.Checked, zxx.Checked, lkx.Checked });
            string interval = TestUi.Run(() => TestUi.Find(device.Form, "txtWGXInterval").Text);
            // Rendering only starts once preview.fCount reaches 2.
            Assert.True(TestUi.WaitFor(() => preview.fCount == 2));
            try
            {
                // All overlays off gives a baseline. Gray, blue and red must then be absent: red
                // is counted from row 50 down, which skips the top rows where the title sits.
                TestUi.Run(() => { wgx.Checked = false; zxx.Checked = false; lkx.Checked = false; });
                Bitmap none = Render(preview);
                int w = none.Width, h = none.Height, cx = w / 2, cy = h / 2;
                // 关闭时只有左上角的标题 "X"
                Assert.Equal(0, Count(none, Color.Gray, 0) + Count(none, Color.Blue, 0) + Count(none, Color.Red, 50));

                TestUi.Run(() => zxx.Checked = true);
                // Checking the box updates manualPara.checkZXX, which is the flag the preview
                // draws from.
                Assert.True(MainForm.manualPara.checkZXX);
                Bitmap centre = Render(preview);
                // The vertical centre line is probed near the bottom at column cx, and the
                // horizontal one near the left edge at row cy. Near accepts any pixel of the
                // surrounding 3×3 block.
                Assert.True(Near(centre, cx, h - 10, Color.Red) && Near(centre, 10, cy, Color.Red));

                // 网格: 间隔 200 µm, 1280 px × 0.5 µm/px → 每格 w/3.2 像素
                TestUi.Run(() =>
                {
                    zxx.Checked = false;
                    wgx.Checked = true;
                    TestUi.Find(device.Form, "txtWGXInterval").Text = "200";
                    ((Button)TestUi.Find(device.Form, "btnChangeWGXInterval")).PerformClick();
                });
                Bitmap grid = Render(preview);
                // Worked numbers: 200 µm / 0.5 µm/px = 400 frame px, and 400 / 1280 of the width
                // is w/3.2 control px from the centre. At half that distance (w/6.4) there must be
                // no line yet.
                Assert.True(Near(grid, cx + (int)(w / 3.2), h - 10, Color.Gray));
                Assert.False(Near(grid, cx + (int)(w / 6.4), h - 10, Color.Gray));
                TestUi.Run(() =>
                {
                    TestUi.Find(device.Form, "txtWGXInterval").Text = "100";
                    ((Button)TestUi.Find(device.Form, "btnChangeWGXInterval")).PerformClick();
                });
                // The button parses the text into manualPara.wgxInterval. At 100 µm a grid line
                // then appears at w/6.4.
                Assert.Equal(100, MainForm.manualPara.wgxInterval);
                Bitmap fine = Render(preview);
                Assert.True(Near(fine, cx + (int)(w / 6.4), h - 10, Color.Gray));

                // 轮廓线: 右光纤蓝色虚线(上下边缘、中心线、端面), 左光纤红色(边缘被右光纤的盖住, 余端面)
                TestUi.Run(() => { wgx.Checked = false; lkx.Checked = true; });
                Bitmap guides = Render(preview);
                // 62.5 frame px (31.25 µm at 0.5 µm/px) above the centre row, scaled to the
                // control by h/1024, is where the upper edge guide of the right fibre lies.
                float bandTop = cy - 62.5f * h / 1024;
                // Trying two neighbouring columns widens the probe to four pixels across the
                // dashed line.
                Assert.True(Near(guides, w - 20, (int)Math.Round(bandTop), Color.Blue) || Near(guides, w - 21, (int)Math.Round(bandTop), Color.Blue));
                // More blue pixels than one full row proves long blue guides. More than 30 red
                // pixels below row 50 counts the left fibre's end face without counting the title.
                Assert.True(Count(guides, Color.Blue, 0) > w && Count(guides, Color.Red, 50) > 30);

                TestUi.Run(() => lkx.Checked = false);
                // Turning the guides off must remove every blue pixel.
                Assert.Equal(0, Count(Render(preview), Color.Blue, 0));
            }
            finally
            {
                // The interval is restored through the button so manualPara follows the text. Then
                // each switch gets its saved value back.
                TestUi.Run(() =>
                {
                    TestUi.Find(device.Form, "txtWGXInterval").Text = interval;
                    ((Button)TestUi.Find(device.Form, "btnChangeWGXInterval")).PerformClick();
                    wgx.Checked = was[0];
                    zxx.Checked = was[1];
                    lkx.Checked = was[2];
                });
            }
        }

        [Fact]
        public void PointDistAndCircleShowTheirValueAndRightClickClears()
        {
            CameraPreview preview = MainForm.cameraPreview_X;
            // This test sets the manualPara flags directly and saves them for the finally block.
            bool[] was = TestUi.Run(() => new[] { MainForm.manualPara.checkWGX, MainForm.manualPara.checkZXX, MainForm.manualPara.checkLKX });
            try
            {
                TestUi.Run(() =>
                {
                    // The overlays are off so that nothing but the measurement is drawn where
                    // AssertText compares pixels exactly.
                    MainForm.manualPara.checkWGX = MainForm.manualPara.checkZXX = MainForm.manualPara.checkLKX = false;
                    // measureType, points and circle_points are static, so the finally block must
                    // reset them or later renders would draw the measurement.
                    CameraPreview.measureType = CameraPreview.MeasureType.PointDist;
                    // The first click fixes the first point. The moves in between must not add
                    // points, as the following assertion shows.
                    Mouse(preview, "OnMouseMove", MouseButtons.None, 100, 100);
                    Mouse(preview, "OnMouseClick", MouseButtons.Left, 100, 100);
                    Mouse(preview, "OnMouseMove", MouseButtons.None, 130, 140);
                    Mouse(preview, "OnMouseMove", MouseButtons.None, 160, 180);
                    Mouse(preview, "OnMouseClick", MouseButtons.Left, 160, 180);
                });
                // points holds control coordinates, not frame or µm values.
                Assert.Equal(new[] { new PointF(100, 100), new PointF(160, 180) }, CameraPreview.points);
                Assert.True(preview.isClick);
                // 60×80 控件像素 → 帧像素 → µm, 写在第二点旁
                double zx = 1280.0 / preview.Width, zy = 1024.0 / preview.Height;
                // With zx = zy = 2: √(120² + 160²) = 200 frame px × 0.5 µm/px = 100.0, drawn as
                // "100.0μm".
                double dist = Math.Sqrt(60 * zx * 60 * zx + 80 * zy * 80 * zy) * 0.5;
                AssertText(Render(preview), dist.ToString("F1") + "μm", new PointF(160, 180));

                // A right click clears the stored points.
                TestUi.Run(() => Mouse(preview, "OnMouseClick", MouseButtons.Right, 160, 180));
                Assert.Empty(CameraPreview.points);

                // 拟合圆: 三点在以 (200,150) 为心、半径 50 控件像素的圆上
                TestUi.Run(() =>
                {
                    // The points (150,150), (250,150) and (200,100) all lie 50 control px from
                    // (200,150).
                    CameraPreview.measureType = CameraPreview.MeasureType.Circle;
                    Mouse(preview, "OnMouseClick", MouseButtons.Left, 150, 150);
                    Mouse(preview, "OnMouseMove", MouseButtons.None, 250, 150);
                    Mouse(preview, "OnMouseClick", MouseButtons.Left, 250, 150);
                    Mouse(preview, "OnMouseMove", MouseButtons.None, 200, 100);
                    Mouse(preview, "OnMouseClick", MouseButtons.Left, 200, 100);
                });
                Assert.Equal(3, CameraPreview.circle_points.Count);
                // The radius is converted with zx only. With zx = 2 this is 50 × 2 × 0.5 = 50.0,
                // drawn as "R 50.0μm" beside the third point.
                AssertText(Render(preview), "R " + (50 * zx * 0.5).ToString("F1") + "μm", new PointF(200, 100));
                TestUi.Run(() => Mouse(preview, "OnMouseClick", MouseButtons.Right, 200, 100));
                Assert.Empty(CameraPreview.circle_points);
            }
            finally
            {
                // Measuring is switched off and both point lists are emptied, then the display
                // flags are restored.
                TestUi.Run(() =>
                {
                    CameraPreview.measureType = CameraPreview.MeasureType.None;
                    CameraPreview.points.Clear();
                    CameraPreview.circle_points.Clear();
                    MainForm.manualPara.checkWGX = was[0];
                    MainForm.manualPara.checkZXX = was[1];
                    MainForm.manualPara.checkLKX = was[2];
                });
            }
        }

        [Fact]
        public void ZoomWindowFollowsTheBoxAndTheZoomLevel()
        {
            CameraPreview preview = MainForm.cameraPreview_X;
            Assert.True(TestUi.WaitFor(() => preview.fCount == 2));
            PictureForm form = null;
            try
            {
                // zx and zy are assigned inside the UI-thread lambda and read back here once Run
                // has returned.
                float zx = 0, zy = 0;
                // 双击左光纤端面的上角 (帧 600, 449.5): 视图中心在该点, 左下暗、其余亮
                form = TestUi.Run(() =>
                {
                    zx = 1280f / preview.Width;
                    zy = 1024f / preview.Height;
                    // The frame point (600, 449.5) is converted to control coordinates by dividing
                    // by the scale.
                    Mouse(preview, "OnDoubleClick", MouseButtons.Left, (int)Math.Round(600 / zx), (int)Math.Round(449.5 / zy));
                    // The double click must open exactly one PictureForm; Single throws if none or
                    // several are open.
                    return Application.OpenForms.OfType<PictureForm>().Single();
                });
                Assert.True(preview.doubleClick);
                // The zoom form's centre is compared with y counted from the bottom: 1024 - 449.5
                // = 574.5. At zoom index 0 the red box spans 800 frame px.
                AssertView(form, preview, 600, 1024 - 449.5, 800, zx, zy);
                Control view = TestUi.Find(form, "pbZoom");
                // This polls because the zoom view may not be filled on the first render.
                // Left-below the centre is the fibre, so it is dark (green channel below 100).
                Assert.True(TestUi.WaitFor(() => Grey(Render(view), -50, 50) < 100));
                Bitmap corner = Render(view);
                Assert.True(Grey(corner, -50, -50) > 150 && Grey(corner, 50, 50) > 150 && Grey(corner, 50, -50) > 150);

                // 拖动红框到右光纤尖端 (帧 680, 512): 左 60 px 为间隙, 左 100 px 为左光纤
                TestUi.Run(() =>
                {
                    RectangleF box = preview.rect;
                    // Pressing at the box centre grabs the box. The move with the left button held
                    // drags it, and the release fixes it on the right fibre's tip.
                    Mouse(preview, "OnMouseDown", MouseButtons.Left, (int)(box.X + box.Width / 2), (int)(box.Y + box.Height / 2));
                    Mouse(preview, "OnMouseMove", MouseButtons.Left, (int)Math.Round(680 / zx), (int)Math.Round(512 / zy));
                    Mouse(preview, "OnMouseUp", MouseButtons.Left, (int)Math.Round(680 / zx), (int)Math.Round(512 / zy));
                });
                // At y = 512 the bottom-up and top-down values coincide, since 1024 - 512 = 512.
                AssertView(form, preview, 680, 512, 800, zx, zy);
                Bitmap moved = Render(view);
                // Right of centre is the right fibre, so it is dark. 30 px left is the gap, so it
                // is bright, and 100 px left reaches the left fibre, so it is dark again.
                Assert.True(Grey(moved, 50, 0) < 100 && Grey(moved, -30, 0) > 150 && Grey(moved, -100, 0) < 100);

                // 4 倍: 红框边长变为 1/4, 视图只含 200 帧像素, 左 100 px 仍是间隙
                TestUi.Run(() => ((ComboBox)TestUi.Find(form, "cbZoom")).SelectedIndex = 2);
                Assert.Equal(2, preview.selectIndex);
                AssertView(form, preview, 680, 512, 200, zx, zy);
                Bitmap zoomed = Render(view);
                Assert.True(Grey(zoomed, 50, 0) < 100 && Grey(zoomed, -100, 0) > 150 && Grey(zoomed, -280, 0) < 100);

                // The zoom goes back to index 0 before closing. Closing the form must clear
                // preview.doubleClick.
                TestUi.Run(() => ((ComboBox)TestUi.Find(form, "cbZoom")).SelectedIndex = 0);
                TestUi.Run(() => form.Close());
                Assert.False(preview.doubleClick);
            }
            finally
            {
                TestUi.Run(() =>
                {
                    // IndexChange(0) resets the zoom level even if the test stopped before the
                    // combo box was reset, and any leftover zoom forms are closed.
                    preview.IndexChange(0);
                    foreach (PictureForm f in Application.OpenForms.OfType<PictureForm>().ToList())
                    {
                        f.Close();
                    }
                });
            }
        }

        /// <summary>The zoom window's centre (frame pixels, y from the bottom) and the red box: side frame pixels wide, centred there.</summary>
        private static void AssertView(PictureForm form, CameraPreview preview, double x, double y, double side, float zx, float zy)
        {
            // Position and centre are both compared within one control pixel, that is zx or zy
            // frame pixels.
            PointF pos = TestUi.Run(() => form.mousePos);
            RectangleF box = TestUi.Run(() => preview.rect);
            Assert.Equal(x, pos.X, zx);
            Assert.Equal(y, pos.Y, zy);
            Assert.Equal(side / zx, box.Width, 0.01);
            Assert.Equal(x / zx, box.X + box.Width / 2, 1.0);
            // The box is in top-down control coordinates, so y is flipped back before scaling.
            Assert.Equal((1024 - y) / zy, box.Y + box.Height / 2, 1.0);
        }

        /// <summary>Waits for the labels (timerPosition) to meet the condition.</summary>
        private static bool WaitLabels(Func<bool> condition)
        {
            // Labels are allowed 10 s instead of WaitFor's default 20 s.
            return TestUi.WaitFor(condition, 10000);
        }

        private string Text(string label)
        {
            return TestUi.Find(device.Form, label).Text;
        }

        /// <summary>The label's number (without °) is within 0.15 of value.</summary>
        private bool Near(string label, double value)
        {
            // Empty text or the no-fibre text fails to parse, so Near returns false instead of
            // throwing.
            return double.TryParse(Text(label).TrimEnd('°'), NumberStyles.Float, CultureInfo.CurrentCulture, out double v) && Math.Abs(v - value) <= 0.15;
        }

        /// <summary>Raises a protected mouse event method (On…) of the control.</summary>
        private static void Mouse(Control control, string method, MouseButtons button, int x, int y)
        {
            // The method is looked up on Control, so Invoke dispatches to the preview's override.
            MethodInfo m = typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic);
            m.Invoke(control, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        /// <summary>Runs the control's OnPaint into a white bitmap of its size (on the UI thread).</summary>
        private static Bitmap Render(Control control)
        {
            // The white background keeps the colour counts free of anything but drawn pixels. The
            // caller receives the bitmap.
            return TestUi.Run(() =>
            {
                Bitmap bmp = new Bitmap(control.Width, control.Height);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    MethodInfo m = typeof(Control).GetMethod("OnPaint", BindingFlags.Instance | BindingFlags.NonPublic);
                    m.Invoke(control, new object[] { new PaintEventArgs(g, control.ClientRectangle) });
                }
                return bmp;
            });
        }

        /// <summary>Pixels of exactly this colour at rows from top on.</summary>
        private static int Count(Bitmap bmp, Color color, int top)
        {
            // Locking as 32bppArgb makes each int one pixel in the same form as Color.ToArgb.
            BitmapData bd = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            int[] pixels = new int[bd.Stride / 4 * bmp.Height];
            Marshal.Copy(bd.Scan0, pixels, 0, pixels.Length);
            bmp.UnlockBits(bd);
            // For 32bpp, Stride/4 ints make one row, so skipping that times top drops the first
            // top rows.
            return pixels.Skip(bd.Stride / 4 * top).Count(p => p == color.ToArgb());
        }

        /// <summary>The pixel or one beside it has exactly this colour.</summary>
        private static bool Near(Bitmap bmp, int x, int y, Color color)
        {
            // The 3×3 block needs x and y at least one pixel inside the bitmap, or GetPixel
            // throws.
            for (int dy = -1; dy <= 1; dy++)
            {
                for (int dx = -1; dx <= 1; dx++)
                {
                    if (bmp.GetPixel(x + dx, y + dy).ToArgb() == color.ToArgb())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>Grey level at (dx, dy) from the view's centre.</summary>
        private static int Grey(Bitmap bmp, int dx, int dy)
        {
            // Only the green channel is read. Callers treat below 100 as dark and above 150 as
            // bright.
            return bmp.GetPixel(bmp.Width / 2 + dx, bmp.Height / 2 + dy).G;
        }

        /// <summary>The text, drawn as the preview draws measured values, appears right of the point.</summary>
        private static void AssertText(Bitmap bmp, string text, PointF at)
        {
            // The text is drawn the way the preview draws it, in Calibri 8 red on white at the
            // same point, and compared pixel by pixel over 20 rows and columns from 6 to 80 px
            // right of the point.
            using (Bitmap expected = new Bitmap(bmp.Width, bmp.Height))
            using (Graphics g = Graphics.FromImage(expected))
            using (Font font = new Font("Calibri", 8))
            {
                g.Clear(Color.White);
                g.DrawString(text, font, Brushes.Red, at);
                int red = 0;
                for (int y = (int)at.Y; y < at.Y + 20; y++)
                {
                    for (int x = (int)at.X + 6; x < at.X + 80; x++)
                    {
                        Assert.Equal(expected.GetPixel(x, y), bmp.GetPixel(x, y));
                        red += expected.GetPixel(x, y).ToArgb() != Color.White.ToArgb() ? 1 : 0;
                    }
                }
                // Requiring more than 20 non-white expected pixels keeps an all-white window from
                // passing the comparison.
                Assert.True(red > 20);
            }
        }
    }
}
