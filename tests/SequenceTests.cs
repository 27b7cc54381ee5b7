/*
 * Drives MainForm's sequence buttons against the shared device and checks where every axis ends
 * up, in raw pulses. Axes fixes the order of the eleven axes: every index in the expected arrays,
 * and the constants in WeldCommandTests, depend on it. A test snapshots Positions, then calls Show
 * to write the images the code should measure next. It builds the expected array from the
 * measurements now in MainForm's static fields, clicks, and waits in AssertPositions. In finally,
 * Restore stops any running sequence, drives each axis back and reloads default images, so the
 * next test in the Device collection starts from the same state. WeldCommandTests imports these
 * helpers through using static.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace 三电极熔接系统.Tests
{
    /// <summary>
    /// The sequences through MainForm's buttons: find fibre, max gap, prefuse and fuse gap, the
    /// alignments and the splice sequence. The camera images do not follow the axes, so a test
    /// writes the images the code should see next; the expected moves are the code's formulas
    /// applied to the measured positions and angles.
    /// </summary>
    [Collection("Device")]
    public class SequenceTests
    {
        /// <summary>
        /// The fixture the Device collection passes to every test class in it; only its Form and
        /// WriteImages are used here.
        /// </summary>
        private readonly DeviceFixture device;

        public SequenceTests(DeviceFixture device)
        {
            this.device = device;
        }

        /* 左Z、右Z、左X/Y/X1/Y1、右X/Y/X1/Y1、电极Z */
        internal static AxisControl[] Axes()
        {
            // Returns the axes in a fixed order, so index 0 is left Z, 2 to 5 are left X/Y/X1/Y1,
            // 6 to 9 are the right ones and 10 is the electrode Z. Changing this order silently
            // shifts every expected[i] below.
            return new[] { MainForm.axisFixtureLeft, MainForm.axisFixtureRight,
                MainForm.fixtureLeft_X, MainForm.fixtureLeft_Y, MainForm.fixtureLeft_X1, MainForm.fixtureLeft_Y1,
                MainForm.fixtureRight_X, MainForm.fixtureRight_Y, MainForm.fixtureRight_X1, MainForm.fixtureRight_Y1,
                MainForm.axisHeater_Z };
        }

        internal static int[] Positions()
        {
            // Reads the axes one after another into one array, so a snapshot taken while axes move
            // mixes moments; AssertPositions therefore also waits for every axis to stop.
            return Axes().Select(a => a.Position).ToArray();
        }

        /* 按 AxisControl 的换算：脉冲 = 单位 × DistToPos */
        internal static int Pulses(double units, AxisControl axis)
        {
            // Math.Round rounds a midpoint to even. With DistToPos 1, 2.5 units gives 2 pulses and
            // 3.5 gives 4, so expected pulse counts use the same rounding on both sides of a
            // comparison.
            return (int)Math.Round(units * axis.DistToPos);
        }

        /* 等待所有轴停在期望位置 */
        internal static void AssertPositions(int[] expected, int timeoutMs = 20000)
        {
            // The wait's result is ignored so that on timeout the Assert.Equal below fails with
            // both arrays in its message. Requiring every axis stopped keeps a position passed
            // mid-move from counting as arrival.
            TestUi.WaitFor(() => Axes().All(a => !a.MoveStatus) && Positions().SequenceEqual(expected), timeoutMs);
            Assert.Equal(expected, Positions());
        }

        /* 写入两幅相机图像，等两个视图与测得的位置、角度都换成新图像的值
         * (替身的端面取在像素中心，即图中坐标减 0.5 像素) */
        internal static void Show(DeviceFixture device, float? left, float? right, float offsetY = 0.5f, float tilt = 0)
        {
            device.WriteImages(left, right, offsetY, tilt);
            // Each view's fCount must equal the number of fibres drawn: 0, 1 or 2.
            int count = (left.HasValue ? 1 : 0) + (right.HasValue ? 1 : 0);
            // Converts an image distance in pixels to the physical units MainForm stores its
            // positions in, using the form's own conversion.
            Func<double, double> um = px => MainForm.manualPara.CountPhysicalSize(px);
            // Measured and expected values count as equal within 0.06 units, which absorbs small
            // differences in detection.
            Func<double, double, bool> near = (a, b) => Math.Abs(a - b) < 0.06;
            // The expected lateral offset of both fibres is the negated physical size of offsetY
            // less half a pixel. With the default 0.5 it is 0; with 10.5 it is -um(10).
            double across = -um(offsetY - 0.5);
            // With a single fibre, leftOrRight must be 0 when the left one is drawn and 1 for the
            // right. The right angles are expected as -tilt because FibreImages.Write draws the
            // right band with the tilt negated. Tips are expected at their pixel position less
            // half a pixel, converted to units.
            Assert.True(TestUi.WaitFor(() => MainForm.cameraPreview_X.fCount == count && MainForm.cameraPreview_Y.fCount == count
                && (count != 1 || MainForm.cameraPreview_X.leftOrRight == (left.HasValue ? 0 : 1) && MainForm.cameraPreview_Y.leftOrRight == (left.HasValue ? 0 : 1))
                && (!left.HasValue || near(MainForm.leftPos_X[0], um(left.Value - 0.5)) && near(MainForm.leftPos_X[1], across)
                    && near(MainForm.leftPos_Y[1], across) && near(MainForm.angleLeft_X, tilt) && near(MainForm.angleLeft_Y, tilt))
                && (!right.HasValue || near(MainForm.rightPos_X[0], um(right.Value - 0.5)) && near(MainForm.rightPos_X[1], across)
                    && near(MainForm.rightPos_Y[1], across) && near(MainForm.angleRight_X, -tilt) && near(MainForm.angleRight_Y, -tilt))));
        }

        /* 停止残留的流程，各轴回到原位，图像恢复 */
        internal static void Restore(DeviceFixture device, int[] saved)
        {
            // Stop is clicked first so a sequence left running by a failed test cannot move the
            // axes while they are driven back.
            TestUi.Run(() => ((Button)TestUi.Find(device.Form, "btnStop")).PerformClick());
            Assert.True(DeviceFixture.WaitIdle());
            AxisControl[] axes = Axes();
            for (int i = 0; i < axes.Length; i++)
            {
                // Only axes away from their saved position are commanded. Dividing by DistToPos
                // turns the saved pulses back into the units PointToMove takes.
                if (axes[i].Position != saved[i])
                {
                    axes[i].PointToMove(saved[i] / axes[i].DistToPos);
                }
            }
            // Waits for all eleven axes to stop exactly on the saved pulses, so a failed restore
            // shows up here.
            AssertPositions(saved);
            // Restores the default images, tips 40 px either side of the centre with both fibres
            // in view. offsetY 0 makes the expected offset um(0.5) rather than 0.
            Show(device, -40, 40, 0);
        }

        /* 像用户一样先切到按钮所在的页再点击 (看不见的按钮 PerformClick 不起作用) */
        private void ClickOnItsPage(string name)
        {
            // Runs on the UI thread. It walks from the button up through its parents and selects
            // every TabPage on the way, so a button inside nested tabs becomes visible at each
            // level.
            TestUi.Run(() =>
            {
                for (Control c = TestUi.Find(device.Form, name); c != null; c = c.Parent)
                {
                    if (c is TabPage page)
                    {
                        ((TabControl)page.Parent).SelectedTab = page;
                    }
                }
            });
            TestUi.Click(device.Form, name);
        }

        /* 轴一秒内的平均速度(单位/秒) */
        private static double Speed(AxisControl axis)
        {
            // Samples the position one second apart and divides by the measured elapsed time,
            // since Sleep may run long. Abs makes the result independent of the jog direction.
            int from = axis.Position;
            Stopwatch watch = Stopwatch.StartNew();
            Thread.Sleep(1000);
            return Math.Abs(axis.Position - from) / axis.DistToPos / watch.Elapsed.TotalSeconds;
        }

        /* 偏移对齐一次的期望位置 (LeftAlignXY / RightAlignXY) */
        internal static int[] AfterAlignXY(int[] before, bool left = true, bool right = true)
        {
            // Clones before so the caller's array stays intact, which lets calls be chained as
            // AfterAlignXY1(AfterAlignXY(start)) or repeated for several passes.
            int[] expected = (int[])before.Clone();
            if (left)
            {
                // Convert.ToInt32 rounds the measured offset to whole units before it becomes
                // pulses, for example -3.4 to -3 and 2.5 to 2. Only the left X uses the offset as
                // measured; the other three axes use it negated.
                expected[2] += Pulses(Convert.ToInt32(MainForm.leftPos_X[1]), MainForm.fixtureLeft_X);
                expected[3] += Pulses(Convert.ToInt32(-MainForm.leftPos_Y[1]), MainForm.fixtureLeft_Y);
            }
            if (right)
            {
                expected[6] += Pulses(Convert.ToInt32(-MainForm.rightPos_X[1]), MainForm.fixtureRight_X);
                expected[7] += Pulses(Convert.ToInt32(-MainForm.rightPos_Y[1]), MainForm.fixtureRight_Y);
            }
            return expected;
        }

        /* alignMode 0 的角度对齐一次的期望位置 (角度限制在 ±0.1°) */
        internal static int[] AfterAlignXY1(int[] before, bool right = true)
        {
            // Clamps the camera angle in degrees to ±0.1 and converts it to radians. With a 0.3°
            // tilt, 69000 × tan(0.1°) ≈ 120.4 rounds to 120 units, and 26500 × sin(0.1°) ≈ 46.25
            // rounds to 46.
            Func<double, double> rad = a => Math.Max(-0.1, Math.Min(0.1, a)) * Math.PI / 180;
            int[] expected = (int[])before.Clone();
            expected[4] += Pulses(Convert.ToInt32(69000 * Math.Tan(rad(MainForm.cameraPreview_X.angleLeft))), MainForm.fixtureLeft_X1);
            expected[5] += Pulses(-Convert.ToInt32(69000 * Math.Tan(rad(MainForm.cameraPreview_Y.angleLeft))), MainForm.fixtureLeft_Y1);
            if (right)
            {
                // The right X1 uses 26500 × sin and is negated; the three other tilt axes use
                // 69000 × tan.
                expected[8] += Pulses(-Convert.ToInt32(26500 * Math.Sin(rad(MainForm.cameraPreview_X.angleRight))), MainForm.fixtureRight_X1);
                expected[9] += Pulses(-Convert.ToInt32(69000 * Math.Tan(rad(MainForm.cameraPreview_Y.angleRight))), MainForm.fixtureRight_Y1);
            }
            return expected;
        }

        /// <summary>
        /// Each search jogs its clamp toward the centre at FindFiberVel while no fibre is
        /// seen, stops when its fibre shows up and then sets the tip: the one-side searches move
        /// by ±200 − tip and return when the clamp has stopped there, the both-side search stops
        /// the first clamp on its fibre, the second on both fibres, and moves the tips to −200 and
        /// +200.
        /// </summary>
        [Fact]
        public void FindFibreStopsEachClampOnItsFibreAndSetsTheTips()
        {
            // Snapshot taken before anything moves; the finally block drives every axis back to
            // it.
            int[] start = Positions();
            AxisControl left = MainForm.axisFixtureLeft, right = MainForm.axisFixtureRight;
            // The selected tab is saved because ClickOnItsPage switches pages, and it is put back
            // in finally.
            TabControl tabs = TestUi.Run(() => (TabControl)TestUi.Find(device.Form, "tabControl"));
            int page = TestUi.Run(() => tabs.SelectedIndex);
            try
            {
                // With no fibre drawn the search keeps jogging, which gives time to measure its
                // speed.
                Show(device, null, null);
                ClickOnItsPage("btnFindFiberLeft");
                // Waiting for more than 500 pulses of travel makes sure the jog has started before
                // the speed is sampled; the left clamp's position decreases while it searches.
                Assert.True(TestUi.WaitFor(() => left.Position < start[0] - 500));
                // The jog speed must be within 20 % of FindFiberVel.
                Assert.InRange(Speed(left), 0.8 * MainForm.motorParameter.FindFiberVel, 1.2 * MainForm.motorParameter.FindFiberVel);
                Show(device, 200, null);
                Assert.True(TestUi.WaitFor(() => !left.MoveStatus), "left clamp stops on its fibre");
                // The position where the clamp stopped on seeing the fibre is the base that the
                // tip move is added to.
                int stop = left.Position;
                // The clamp must have stopped on the fibre, not on its negative limit.
                Assert.False(left.NegativeStatus);
                // The left tip goes to -200: 200 plus the measured tip converted to units is the
                // expected move from the stop.
                int tip = Pulses(200 + MainForm.manualPara.CountPhysicalSize(MainForm.cameraPreview_X.fiberLeft[0]), left);
                AssertPositions(start.Select((p, i) => i == 0 ? stop + tip : p).ToArray());

                int[] before = Positions();
                Show(device, null, null);
                ClickOnItsPage("btnFindFiberRight");
                // The right clamp's position also decreases while it searches.
                Assert.True(TestUi.WaitFor(() => right.Position < before[1] - 500));
                Assert.InRange(Speed(right), 0.8 * MainForm.motorParameter.FindFiberVel, 1.2 * MainForm.motorParameter.FindFiberVel);
                Show(device, null, -200);
                Assert.True(TestUi.WaitFor(() => !right.MoveStatus), "right clamp stops on its fibre");
                stop = right.Position;
                // The private runThread field is read through reflection so the test can wait for
                // the search thread itself to end.
                FieldInfo runThread = typeof(MainForm).GetField("runThread", BindingFlags.Instance | BindingFlags.NonPublic);
                Assert.True(TestUi.WaitFor(() => !((Thread)runThread.GetValue(device.Form)).IsAlive));
                // With the thread ended, a clamp still moving would mean the search returned
                // before its tip move was done.
                Assert.False(right.MoveStatus, "the search returns once the tip is set");
                // The right tip goes to +200: 200 minus the measured tip.
                tip = Pulses(200 - MainForm.manualPara.CountPhysicalSize(MainForm.cameraPreview_X.fiberRight[0]), right);
                AssertPositions(before.Select((p, i) => i == 1 ? stop + tip : p).ToArray());

                before = Positions();
                Show(device, null, null);
                ClickOnItsPage("btnFindFiberAll");
                Assert.True(TestUi.WaitFor(() => left.Position < before[0] - 500 && right.Position < before[1] - 500));
                // The left tip at -39.5 px measures as -40 px; no right fibre is drawn yet.
                Show(device, -39.5f, null);
                Assert.True(TestUi.WaitFor(() => !left.MoveStatus), "both: left clamp stops on its fibre");
                // The left clamp has stopped while the right keeps searching, so the two clamps
                // stop independently.
                Assert.True(right.MoveStatus, "both: right clamp still searches");
                Show(device, -39.5f, 40.5f);
                Assert.True(TestUi.WaitFor(() => !right.MoveStatus), "both: right clamp stops on both fibres");
                int stopLeft = left.Position, stopRight = right.Position;
                // The exact log confirms the search finished before the final positions are
                // checked.
                Assert.True(TestUi.WaitFor(() => MainForm.spliceMessage == "开始寻找光纤...\r\n寻找光纤完成！\r\n"));
                int[] expected = (int[])before.Clone();
                // The final tip moves use leftPos_X[0] and rightPos_X[0] from the last image, not
                // the one-sided fiberLeft and fiberRight used above.
                expected[0] = stopLeft + Pulses(200 + MainForm.leftPos_X[0], left);
                expected[1] = stopRight + Pulses(200 - MainForm.rightPos_X[0], right);
                AssertPositions(expected);
            }
            finally
            {
                TestUi.Run(() => tabs.SelectedIndex = page);
                Restore(device, start);
            }
        }

        /// <summary>
        /// Error path: the both-side search refuses with its message while a clamp moves,
        /// and starts no move of its own.
        /// </summary>
        [Fact]
        public void FindFibreBothRefusesWhileAClampMoves()
        {
            int[] start = Positions();
            try
            {
                // Only messages shown after this count are searched, so one left by an earlier
                // test cannot satisfy the wait.
                int seen = TestUi.MessageCount();
                // Starts a 2000-unit move of the left Z, which is still running when the button is
                // clicked.
                MainForm.axisFixtureLeft.PointMove(2000);
                TestUi.Click(device.Form, "btnFindFiberAll");
                Assert.True(TestUi.WaitForMessage("当前电机正在运动中，请等待电机停止再进行下一步！", since: seen));
                // Only the 2000 units of the left Z's own move may be added; any other axis moving
                // would mean the search started.
                AssertPositions(start.Select((p, i) => i == 0 ? p + Pulses(2000, MainForm.axisFixtureLeft) : p).ToArray());
            }
            finally
            {
                Restore(device, start);
            }
        }

        /// <summary>
        /// Both Z jog outward to their travel end, then back off 100 each; maxPos is the
        /// position there in the axis's units.
        /// </summary>
        [Fact]
        public void MaxGapRunsBothZToTheirTravelEndAndBacksOff()
        {
            int[] start = Positions();
            // The maxPos fields are saved because the button overwrites them and later tests read
            // them, such as the fibre length in alignMode 1.
            double maxLeft = MainForm.maxPos_left, maxRight = MainForm.maxPos_right;
            AxisControl left = MainForm.axisFixtureLeft, right = MainForm.axisFixtureRight;
            try
            {
                TestUi.Click(device.Form, "btnMaxSpace");
                // PositiveStatus on both Z means each reached its travel end before the back-off.
                Assert.True(TestUi.WaitFor(() => left.PositiveStatus && right.PositiveStatus && !left.MoveStatus && !right.MoveStatus));
                int endLeft = left.Position, endRight = right.Position;
                Assert.True(TestUi.WaitFor(() => MainForm.spliceMessage == "等待Z轴到达最大间距...\r\n最大间距完成\r\n"));
                int[] expected = (int[])start.Clone();
                // The back-off is 100 units below the stop at the travel end, converted with
                // Pulses.
                expected[0] = endLeft - Pulses(100, left);
                expected[1] = endRight - Pulses(100, right);
                AssertPositions(expected);
                // maxPos is read as the back-off is commanded
                Assert.InRange(MainForm.maxPos_left, expected[0] / left.DistToPos, endLeft / left.DistToPos);
                Assert.InRange(MainForm.maxPos_right, expected[1] / right.DistToPos, endRight / right.DistToPos);
            }
            finally
            {
                MainForm.maxPos_left = maxLeft;
                MainForm.maxPos_right = maxRight;
                Restore(device, start);
            }
        }

        /// <summary>
        /// The prefuse and fuse gap buttons move the left Z by gap/2 + left tip and the
        /// right Z by gap/2 − right tip, with the chosen splice program's gaps.
        /// </summary>
        [Fact]
        public void PrefuseAndFuseGapMoveBothZFromTheTips()
        {
            int[] start = Positions();
            // The program chosen in the form supplies PreGap and FuseGap.
            SpliceParameter program = MainForm.select_spliceParameter;
            try
            {
                foreach (var (button, gap) in new[] { ("btnPrefuseGap", program.PreGap), ("btnFuseGap", program.FuseGap) })
                {
                    // Taken afresh for each button because the fuse gap move starts where the
                    // prefuse gap move ended.
                    int[] expected = Positions();
                    // Example: gap 40 with tips measured at -20 and +20 moves the left Z by 20 -
                    // 20 = 0 and the right by 20 - 20 = 0. Other tips give a move that closes or
                    // opens the gap toward ±gap/2.
                    expected[0] += Pulses(gap / 2 + MainForm.leftPos_X[0], MainForm.axisFixtureLeft);
                    expected[1] += Pulses(gap / 2 - MainForm.rightPos_X[0], MainForm.axisFixtureRight);
                    TestUi.Click(device.Form, button);
                    AssertPositions(expected);
                }
            }
            finally
            {
                Restore(device, start);
            }
        }

        /// <summary>
        /// XY and fine XY move left X by the left offset and left Y, right X and right Y by
        /// the negated offsets; with one fibre seen only its side moves.
        /// </summary>
        [Fact]
        public void AlignXYAndFineXYMoveByTheImageOffsets()
        {
            int[] start = Positions();
            try
            {
                // Both fibres are drawn 10 px off the centre line, so both measured offsets are
                // -um(10).
                Show(device, -39.5f, 40.5f, 10.5f);
                foreach (string button in new[] { "btnAlignXY", "btnFineXY" })
                {
                    // The images do not change after the first click, so the fine alignment is
                    // expected to repeat the same offsets from the new positions.
                    int[] expected = AfterAlignXY(Positions());
                    // Makes sure the expected move is not empty, so an alignment that does nothing
                    // cannot pass.
                    Assert.NotEqual(Positions(), expected);
                    TestUi.Click(device.Form, button);
                    AssertPositions(expected);
                }

                Show(device, -39.5f, null, 10.5f);
                // With only the left fibre seen, the right X and Y must stay where they are.
                int[] leftOnly = AfterAlignXY(Positions(), right: false);
                TestUi.Click(device.Form, "btnAlignXY");
                AssertPositions(leftOnly);
            }
            finally
            {
                Restore(device, start);
            }
        }

        /// <summary>
        /// XYθ in alignMode 0 tilts X1/Y1 by the clamped camera angles; in the other mode
        /// it tilts them the same way unclamped and also moves X/Y by the fibre length × tan(angle).
        /// </summary>
        [Fact]
        public void AlignXY1CorrectsTheTiltInBothAlignModes()
        {
            int[] start = Positions();
            int mode = MainForm.manualPara.alignMode;
            try
            {
                // A 0.3° tilt exceeds the ±0.1° clamp, so mode 0 moves X1/Y1 by the clamped
                // amounts traced in AfterAlignXY1.
                Show(device, -39.5f, 40.5f, 0.5f, 0.3f);
                int[] expected = AfterAlignXY1(Positions());
                TestUi.Click(device.Form, "btnAlignXY1");
                AssertPositions(expected);

                MainForm.manualPara.alignMode = 1;
                // The angles are read before the click, in radians and unclamped. The images are
                // unchanged, so they still measure 0.3°.
                double aLX = MainForm.cameraPreview_X.angleLeft * Math.PI / 180, aLY = MainForm.cameraPreview_Y.angleLeft * Math.PI / 180;
                double aRX = MainForm.cameraPreview_X.angleRight * Math.PI / 180, aRY = MainForm.cameraPreview_Y.angleRight * Math.PI / 180;
                AxisControl left = MainForm.axisFixtureLeft, right = MainForm.axisFixtureRight;
                // The fibre length is 95000 less the clamp's distance from maxPos. The left
                // divides the position by the axis's DistToPos, the right divides the whole
                // difference by motorParameter.DistToPos_Z, as the form computes them.
                double lengthLeft = 95000 - Math.Abs(left.Position / left.DistToPos - MainForm.maxPos_left);
                double lengthRight = 95000 - Math.Abs(right.Position - MainForm.maxPos_right) / MainForm.motorParameter.DistToPos_Z;
                expected = Positions();
                // In mode 1 the left X1 uses 26500 × sin, unlike the 69000 × tan of mode 0.
                expected[4] += Pulses(Convert.ToInt32(26500 * Math.Sin(aLX)), MainForm.fixtureLeft_X1);
                expected[5] += Pulses(-Convert.ToInt32(69000 * Math.Tan(aLY)), MainForm.fixtureLeft_Y1);
                // The X/Y moves are the fibre length × tan(angle), rounded to whole units with
                // Convert.ToInt32.
                expected[2] += Pulses(Convert.ToInt32(lengthLeft * Math.Tan(aLX)), MainForm.fixtureLeft_X);
                expected[3] += Pulses(-Convert.ToInt32(lengthLeft * Math.Tan(aLY)), MainForm.fixtureLeft_Y);
                expected[8] += Pulses(-Convert.ToInt32(26500 * Math.Sin(aRX)), MainForm.fixtureRight_X1);
                expected[9] += Pulses(-Convert.ToInt32(69000 * Math.Tan(aRY)), MainForm.fixtureRight_Y1);
                expected[6] += Pulses(Convert.ToInt32(lengthRight * Math.Tan(aRX)), MainForm.fixtureRight_X);
                expected[7] += Pulses(Convert.ToInt32(lengthRight * Math.Tan(aRY)), MainForm.fixtureRight_Y);
                TestUi.Click(device.Form, "btnAlignXY1");
                AssertPositions(expected);
                // Compared exactly, so these lengths must be computed by the same double
                // arithmetic as the form's lengthFiberLeft and lengthFiberRight.
                Assert.Equal(lengthLeft, MainForm.lengthFiberLeft);
                Assert.Equal(lengthRight, MainForm.lengthFiberRight);
            }
            finally
            {
                // alignMode lives in the shared manualPara, so it is restored even if an assertion
                // failed.
                MainForm.manualPara.alignMode = mode;
                Restore(device, start);
            }
        }

        /// <summary>
        /// Auto alignment (alignMode 0) aligns the offsets, corrects the tilt until the
        /// angles are within ±0.05°, then finishes at the fuse gap. The images follow by hand: the
        /// offset goes when XY has moved once, the tilt when XYθ has moved once, so each axis
        /// moves exactly one step. The program's gaps are set to the fibres' gap so the gap steps
        /// stand still.
        /// </summary>
        [Fact]
        public void AutoAlignAlignsTheOffsetsAndTheTilt()
        {
            int[] start = Positions();
            SpliceParameter chosen = MainForm.select_spliceParameter;
            try
            {
                // Tips drawn at -39.5 and 40.5 px measure at -40 and +40 px. A gap of 40 keeps
                // gap/2 ± tip at 0, so neither Z moves and only the XY and tilt moves remain.
                MainForm.select_spliceParameter = new SpliceParameter { PreGap = 40, FuseGap = 40 };
                Show(device, -39.5f, 40.5f, 10.5f, 0.3f);
                // Computed before the click, from the offset and tilt images now measured: one
                // offset move, then one tilt move clamped to ±0.1°.
                int[] expected = AfterAlignXY1(AfterAlignXY(start));
                TestUi.Click(device.Form, "btnAutoAlign");
                // Once the left X starts, the offset is removed from the images so the next offset
                // pass finds nothing to move.
                Assert.True(TestUi.WaitFor(() => MainForm.fixtureLeft_X.MoveStatus));
                Show(device, -39.5f, 40.5f, 0.5f, 0.3f);
                // Once the left X1 starts, the tilt is removed too, so the angle check passes and
                // the run goes on to the gap steps.
                Assert.True(TestUi.WaitFor(() => MainForm.fixtureLeft_X1.MoveStatus));
                Show(device, -39.5f, 40.5f);
                // Timeout of 60 s because the whole alignment runs before the log is complete.
                Assert.True(TestUi.WaitFor(() => MainForm.spliceMessage == "自动对齐开始...\r\n自动对齐完成！\r\n", 60000));
                AssertPositions(expected);
            }
            finally
            {
                MainForm.select_spliceParameter = chosen;
                Restore(device, start);
            }
        }

        /// <summary>
        /// 开始熔接 runs auto alignment, moves the electrode to HeatPos, opens the
        /// discharge at the prefuse power, changes it to the push, fuse and pull powers while both
        /// Z push by PushDist/2 and pull back by PullDist/2, closes the discharge and homes the
        /// electrode, logging each step. The chosen program is shortened for the test; alignment
        /// runs in alignMode 1 here (AutoAlignAlignsTheOffsetsAndTheTilt covers mode 0).
        /// </summary>
        [Fact]
        public void SpliceRunsEveryStepInOrder()
        {
            int[] start = Positions();
            SpliceParameter chosen = MainForm.select_spliceParameter;
            int mode = MainForm.manualPara.alignMode;
            try
            {
                MainForm.manualPara.alignMode = 1;
                // Short times and small distances keep the run brief. Gaps of 40 keep the Z still
                // during alignment, as in the mode 0 test.
                MainForm.select_spliceParameter = new SpliceParameter
                {
                    SpliceProgramName = chosen.SpliceProgramName,
                    PrefusePower = 11, PrefuseTime = 0.5,
                    PushPower = 12, PushDist = 10, PushVel = 10,
                    FusePower = 13, FuseTime = 0.5,
                    PullPower = 14, PullDist = 4, PullVel = 4,
                    PreGap = 40, PreGapVel = chosen.PreGapVel, FuseGap = 40, FuseGapVel = chosen.FuseGapVel,
                };
                Show(device, -39.5f, 40.5f);
                AxisControl left = MainForm.axisFixtureLeft, right = MainForm.axisFixtureRight, electrode = MainForm.axisHeater_Z;

                // Seeded with the power before the click, so the list records every change in
                // order, including the first.
                var powers = new List<double> { MainForm.heaterNowPower };
                int[] pushed = null, pulled = null;
                int atHeatPos = 0;
                bool reachedLimit = false;
                string message = "";
                TestUi.Click(device.Form, "btnSplice");
                // The loop polls every 20 ms until the log shows both its first and its last line,
                // or 60 s have passed.
                DateTime end = DateTime.Now.AddSeconds(60);
                while (!(message.StartsWith("开始熔接") && message.EndsWith("熔接完成\r\n")) && DateTime.Now < end)
                {
                    message = MainForm.spliceMessage;
                    if (powers.Last() != MainForm.heaterNowPower)
                    {
                        powers.Add(MainForm.heaterNowPower);
                    }
                    // The electrode is recorded once, when step 3 is logged, by which time it must
                    // be at HeatPos.
                    if (atHeatPos == 0 && message.Contains("3. 推进"))
                    {
                        atHeatPos = electrode.Position;
                    }
                    // Positions when step 4 is logged show the push: PushDist 10 / 2 = 5 units on
                    // each Z.
                    if (pushed == null && message.Contains("4. 熔接"))
                    {
                        pushed = Positions();
                    }
                    // Positions when step 6 is logged show the pull: PullDist 4 / 2 = 2 units
                    // back, so both Z end 3 units below start.
                    if (pulled == null && message.Contains("6. 停止放电并火头复位"))
                    {
                        pulled = Positions();
                    }
                    // Counted only after the pull, so hitting the negative limit belongs to the
                    // electrode's homing.
                    reachedLimit |= pulled != null && electrode.NegativeStatus;
                    Thread.Sleep(20);
                }

                string log = "开始熔接...\r\n1. 自动对齐\r\n2. 预热\r\n3. 推进\r\n4. 熔接\r\n等待倒计时：0\r\n5. 回拉\r\n6. 停止放电并火头复位\r\n熔接完成\r\n";
                Assert.True(TestUi.WaitFor(() => TestUi.Find(device.Form, "txtMessage").Text == log));
                // The first 0 is the power before the click; the last is the discharge closed.
                Assert.Equal(new double[] { 0, 11, 12, 13, 14, 0 }, powers);
                Assert.Equal(Pulses(MainForm.motorParameter.HeatPos, electrode), atHeatPos);
                Assert.Equal(new[] { start[0] - Pulses(5, left), start[1] - Pulses(5, right) }, pushed.Take(2));
                Assert.Equal(new[] { start[0] - Pulses(3, left), start[1] - Pulses(3, right) }, pulled.Take(2));
                Assert.True(reachedLimit);
                // The images have no offset or tilt, so alignment moves nothing: only the two Z
                // keep their pulled positions.
                AssertPositions(start.Select((p, i) => i < 2 ? pulled[i] : p).ToArray());
                Assert.False(MainForm.heater.HeatStatus);
                Assert.True(MainForm.ledStatus);
            }
            finally
            {
                MainForm.select_spliceParameter = chosen;
                MainForm.manualPara.alignMode = mode;
                Restore(device, start);
            }
        }
    }
}
