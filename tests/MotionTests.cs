/*
 * UI tests driving DeviceFixture's main form and the static axis, heater and camera objects on
 * MainForm. The helpers find controls by name, click buttons, raise mouse press and release
 * through reflection, and swap text-box contents for one action; Positions reads every axis's
 * pulse position in one UI-thread call. Each test waits for the axes to go idle, acts, asserts
 * positions, labels and status flags, and then moves the axes, electrode, exposures and messages
 * back to where they started. Later tests rely on that restored state, for example the check that
 * the electrode label reads "0".
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace 三电极熔接系统.Tests
{
    /// <summary>
    /// The status display of motion and limits, the manual moves of
    /// every axis and the four both-Z moves, the discharge and its power, the LED, reset and stop.
    /// </summary>
    [Collection("Device")]
    public class MotionTests
    {
        /// <summary>
        /// Back colour of a position label while its axis is moving; the label returns to white
        /// when the axis stops.
        /// </summary>
        private static readonly Color moving = Color.FromArgb(255, 192, 192);
        private readonly DeviceFixture device;

        public MotionTests(DeviceFixture device)
        {
            this.device = device;
        }

        /// <summary>
        /// The cast throws if the named control is not of the requested type.
        /// </summary>
        private T Get<T>(string name) where T : Control
        {
            return (T)TestUi.Find(device.Form, name);
        }

        /* 点击按钮（在界面线程里调用） */
        private void Press(params string[] names)
        {
            foreach (string name in names)
            {
                Get<Button>(name).PerformClick();
            }
        }

        /* 引发按钮的 MouseDown / MouseUp 事件（在界面线程里调用） */
        private void Mouse(string what, params string[] names)
        {
            // PerformClick raises only Click, so OnMouseDown and OnMouseUp, which are protected on
            // Control, are looked up with NonPublic binding to simulate pressing and releasing a
            // button.
            MethodInfo raise = typeof(Control).GetMethod("On" + what, BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (string name in names)
            {
                // Left button, one click, at point (1,1), no wheel delta.
                raise.Invoke(Get<Button>(name), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
            }
        }

        /* 文本框暂时换成 text 时执行 action，之后恢复为 100（在界面线程里调用） */
        private bool WithText(string[] boxes, string text, Action action)
        {
            try
            {
                Array.ForEach(boxes, b => Get<TextBox>(b).Text = text);
                action();
                // Returns true so the call can sit inside a boolean expression passed to
                // Assert.True.
                return true;
            }
            finally
            {
                // Always resets to "100", whatever the box held before, because the step table and
                // the both-Z distances assume 100.
                Array.ForEach(boxes, b => Get<TextBox>(b).Text = "100");
            }
        }

        private static int[] Positions(params AxisControl[] axes)
        {
            return TestUi.Run(() => axes.Select(a => a.Position).ToArray());
        }

        [Fact]
        public void MovingAxisAndTrippedLimitAreShown()
        {
            Label pos = Get<Label>("lbPosArc");
            Label limit = Get<Label>("lbLimitMessage");
            AxisControl arc = MainForm.axisHeater_Z;
            // Precondition: the electrode is at 0, not moving, and no limit is tripped.
            Assert.True(TestUi.WaitFor(() => pos.Text == "0" && pos.BackColor == Color.White && limit.Text == ""));

            // The electrode jogs in the negative direction until its negative limit stops it; the
            // label must first turn to the moving colour and then back to white with the limit
            // message shown.
            arc.JogMove(-1, 5000);
            Assert.True(TestUi.WaitFor(() => pos.BackColor == moving));
            Assert.True(TestUi.WaitFor(() => arc.NegativeStatus && limit.Text == "电极左右 负限位 触发" && pos.BackColor == Color.White));
            // The displayed position is pulses divided by DistToPos, formatted with no decimals.
            Assert.True(TestUi.WaitFor(() => arc.Position < -20000 && pos.Text == (arc.Position / arc.DistToPos).ToString("0")));
            // Returning to 0 must also clear the limit message.
            arc.PointToMove(0, 5000);
            Assert.True(TestUi.WaitFor(() => !arc.MoveStatus && pos.Text == "0" && limit.Text == ""));

            // X 与 Y、θX、θY 共用一个限位标志：前面的轴触发也要显示
            MainForm.fixtureLeft_X.JogMove(1, 5000);
            Assert.True(TestUi.WaitFor(() => limit.Text == "左 X轴 正限位 触发"));
            MainForm.fixtureLeft_X.PointToMove(0, 5000);
            MainForm.fixtureRight_X.JogMove(-1, 5000);
            Assert.True(TestUi.WaitFor(() => limit.Text == "右 X轴 负限位 触发"));
            MainForm.fixtureRight_X.PointToMove(0, 5000);
            // The limit text is checked only after every axis is idle, because it clears once both
            // X axes are back.
            Assert.True(DeviceFixture.WaitIdle());
            Assert.True(TestUi.WaitFor(() => limit.Text == ""));
        }

        [Fact]
        public void EveryAxisStepsAndJogsBothWays()
        {
            // 模式按钮, 正/反按钮, 轴, “正”按钮一步的脉冲数 (文本框 100 × DistToPos)
            var rows = new[]
            {
                ("btnExcuteLeftZ", "btnLeftUpZ", "btnLeftDownZ", MainForm.axisFixtureLeft, -1000),
                ("btnExcuteLeftX", "btnLeftUpX", "btnLeftDownX", MainForm.fixtureLeft_X, -1000),
                ("btnExcuteLeftY", "btnLeftUpY", "btnLeftDownY", MainForm.fixtureLeft_Y, 1000),
                ("btnExcuteLeftX1", "btnLeftUpX1", "btnLeftDownX1", MainForm.fixtureLeft_X1, 500),
                ("btnExcuteLeftY1", "btnLeftUpY1", "btnLeftDownY1", MainForm.fixtureLeft_Y1, -500),
                ("btnExcuteRightZ", "btnRightUpZ", "btnRightDownZ", MainForm.axisFixtureRight, -1000),
                ("btnExcuteRightX", "btnRightUpX", "btnRightDownX", MainForm.fixtureRight_X, 1000),
                ("btnExcuteRightY", "btnRightUpY", "btnRightDownY", MainForm.fixtureRight_Y, 1000),
                ("btnExcuteRightX1", "btnRightUpX1", "btnRightDownX1", MainForm.fixtureRight_X1, -500),
                ("btnExcuteRightY1", "btnRightUpY1", "btnRightDownY1", MainForm.fixtureRight_Y1, -500),
                ("btnMoveModeArc", "btnArcLeft", "btnArcRight", MainForm.axisHeater_Z, -1000),
            };
            string[] modes = rows.Select(r => r.Item1).ToArray();
            string[] ups = rows.Select(r => r.Item2).ToArray();
            string[] downs = rows.Select(r => r.Item3).ToArray();
            AxisControl[] axes = rows.Select(r => r.Item4).ToArray();
            // Step is the expected pulse change for one "up" click with 100 in the box: ±1000 for
            // Z, X and Y and ±500 for X1 and Y1. A negative sign means "up" lowers that axis's
            // position.
            int[] step = rows.Select(r => r.Item5).ToArray();
            TabControl tabs = Get<TabControl>("tabControl");
            // The selected tab is remembered and the motor tab shown; the finally block puts the
            // original tab back.
            int tab = TestUi.Run(() => tabs.SelectedIndex);
            TestUi.Run(() => tabs.SelectedTab = Get<TabPage>("metroTabPage2"));                    //电机控制
            try
            {
                Assert.True(DeviceFixture.WaitIdle());
                int[] start = Positions(axes);

                // 点动：按下/松开不动，距离不是数字时单击也不动，单击走文本框的距离
                Assert.True(TestUi.Run(() => { Mouse("MouseDown", ups.Concat(downs).ToArray()); Mouse("MouseUp", ups.Concat(downs).ToArray()); return axes.All(a => !a.MoveStatus); }));
                string[] boxes = { "tbLeftZ", "tbLeftX", "tbLeftY", "tbLeftX1", "tbLeftY1", "tbRightZ", "tbRightX", "tbRightY", "tbRightX1", "tbRightY1", "tbArcDist" };
                // With every distance box empty, clicks must start no axis.
                Assert.True(TestUi.Run(() => WithText(boxes, "", () => Press(ups.Concat(downs).ToArray())) && axes.All(a => !a.MoveStatus)));
                TestUi.Run(() => Press(ups));
                Assert.True(DeviceFixture.WaitIdle());
                // After one "up" click each axis sits at start + step, for example LeftZ at start
                // - 1000; "down" then brings all of them back to start.
                Assert.Equal(start.Zip(step, (s, d) => s + d), Positions(axes));
                TestUi.Run(() => Press(downs));
                Assert.True(DeviceFixture.WaitIdle());
                Assert.Equal(start, Positions(axes));

                // 连续：单击不动，按下时朝单击的方向运动，松开即停
                TestUi.Run(() => Press(modes));
                // The mode button's text now reads "连续" (continuous); pressing it again at 381
                // sets it back to "点动".
                Assert.All(modes, m => Assert.Equal("连续", TestUi.Run(() => Get<Button>(m).Text)));
                Assert.True(TestUi.Run(() => { Press(ups.Concat(downs).ToArray()); return axes.All(a => !a.MoveStatus); }));
                foreach (var (press, sign) in new[] { (ups, 1), (downs, -1) })
                {
                    TestUi.Run(() => Mouse("MouseDown", press));
                    // Displacement times the sign of step and the button's sign is positive when
                    // the axis moved in that button's direction. For LeftZ under "up" (step -1000,
                    // sign 1), the position must fall below start - 200, and every axis must pass
                    // 200 pulses before the release.
                    Assert.True(TestUi.WaitFor(() => axes.Select((a, i) => (a.Position - start[i]) * Math.Sign(step[i]) * sign).All(d => d > 200)));
                    TestUi.Run(() => Mouse("MouseUp", press));
                    Assert.True(DeviceFixture.WaitIdle());
                    // After release and idle, every axis must still be past 200 pulses, so
                    // releasing stops the axis without moving it back, and no limit may have
                    // tripped.
                    Assert.True(TestUi.Run(() => axes.Select((a, i) => (a.Position - start[i]) * Math.Sign(step[i]) * sign).All(d => d > 200)));
                    Assert.DoesNotContain(axes, a => a.PositiveStatus || a.NegativeStatus);
                }

                TestUi.Run(() => Press(modes));
                Assert.All(modes, m => Assert.Equal("点动", TestUi.Run(() => Get<Button>(m).Text)));
                for (int i = 0; i < axes.Length; i++)
                {
                    // Start pulses are divided by DistToPos to give PointToMove a target in the
                    // same units as the distance boxes.
                    axes[i].PointToMove(start[i] / axes[i].DistToPos);
                }
                Assert.True(DeviceFixture.WaitIdle());
                Assert.Equal(start, Positions(axes));
            }
            finally
            {
                TestUi.Run(() => tabs.SelectedIndex = tab);
            }
        }

        [Fact]
        public void BothZMovesMoveBothAxesOnlyWhenBothIdle()
        {
            AxisControl left = MainForm.axisFixtureLeft;
            AxisControl right = MainForm.axisFixtureRight;
            Assert.True(DeviceFixture.WaitIdle());
            int[] start = Positions(left, right);

            // tbDist 100 µm = 1000 脉冲
            foreach (var (name, l, r) in new[] { ("btnMerge", -1000, -1000), ("btnSeparate", 0, 0), ("btnAllLeft", 1000, -1000), ("btnAllRight", 0, 0) })
            {
                TestUi.Run(() => Press(name));
                Assert.True(DeviceFixture.WaitIdle());
                Assert.Equal(new[] { start[0] + l, start[1] + r }, Positions(left, right));
            }

            // 距离不是数字时、任一 Z 轴运动中时不理会
            TestUi.Run(() => WithText(new[] { "tbDist" }, "一百", () => Press("btnMerge")));
            // The left axis is started with a relative move, so the merge press comes while it is
            // busy and must be ignored.
            TestUi.Run(() => { left.PointMove(100); Press("btnMerge"); });
            Assert.True(DeviceFixture.WaitIdle());
            TestUi.Run(() => { right.PointMove(100); Press("btnAllLeft"); });
            Assert.True(DeviceFixture.WaitIdle());
            // Both axes show only the two relative PointMove(100) moves, 1000 pulses each, so
            // neither ignored button moved anything.
            Assert.Equal(new[] { start[0] + 1000, start[1] + 1000 }, Positions(left, right));

            // Undoes the two relative moves.
            left.PointMove(-100);
            right.PointMove(-100);
            Assert.True(DeviceFixture.WaitIdle());
            Assert.Equal(start, Positions(left, right));
        }

        [Fact]
        public void DischargeSwitchesAndChangesPower()
        {
            Label power = Get<Label>("lbHeaterPower");
            NumericUpDown box = Get<NumericUpDown>("nudHeatPower");
            AxisControl arc = MainForm.axisHeater_Z;
            // Precondition: no discharge is running and the power label shows "--".
            Assert.True(TestUi.WaitFor(() => !MainForm.heater.HeatStatus && power.Text == "--"));

            // 未放电时改功率和 ±1 W 不起作用
            Assert.False(TestUi.Run(() => { Press("btnChangeHeaterPower", "btnAddPower", "btnReducePower"); return MainForm.heater.HeatStatus; }));

            // 功率超过 100 被拒绝并归零（界面上的 Maximum 为 100，这里放宽它才能输入）
            int seen = TestUi.MessageCount();
            // The Maximum is raised only so that 150 can be entered.
            TestUi.Run(() => { box.Maximum = 200; box.Value = 150; });
            TestUi.Click(device.Form, "btnHeaterSwitch");
            Assert.True(TestUi.WaitForMessage("电极放电功率设置范围为 0 ~ 100", since: seen));
            // After a refused value the box is reset to 0, no discharge starts and the electrode
            // does not move.
            Assert.True(TestUi.WaitFor(() => box.Value == 0 && !MainForm.heater.HeatStatus && !arc.MoveStatus));
            // Puts back the UI's Maximum and sets the 20 W used below.
            TestUi.Run(() => { box.Maximum = 100; box.Value = 20; });

            // 放电：电极移到放电位置，以设定功率放电
            int heatPos = (int)Math.Round(MainForm.motorParameter.HeatPos * arc.DistToPos);
            TestUi.Run(() => Press("btnHeaterSwitch"));
            // The power label shows one decimal place.
            Assert.True(TestUi.WaitFor(() => arc.Position == heatPos && MainForm.heater.HeatStatus && MainForm.heaterNowPower == 20 && power.Text == "20.0"));

            TestUi.Run(() => { box.Value = 30.5m; Press("btnChangeHeaterPower"); });
            Assert.True(TestUi.WaitFor(() => MainForm.heaterNowPower == 30.5 && power.Text == "30.5"));
            TestUi.Run(() => Press("btnAddPower"));
            // Each ±1 W press changes the running power by one step: 30.5 → 31.5 → 30.5.
            Assert.True(TestUi.WaitFor(() => MainForm.heaterNowPower == 31.5 && power.Text == "31.5"));
            TestUi.Run(() => Press("btnReducePower"));
            Assert.True(TestUi.WaitFor(() => MainForm.heaterNowPower == 30.5 && power.Text == "30.5"));

            // 再按一次停止放电，电极不动
            TestUi.Run(() => Press("btnHeaterSwitch"));
            Assert.True(TestUi.WaitFor(() => !MainForm.heater.HeatStatus && MainForm.heaterNowPower == 0 && power.Text == "--"));
            Assert.True(DeviceFixture.WaitIdle());
            // Stopping the discharge leaves the electrode at the heat position.
            Assert.Equal(heatPos, arc.Position);

            // Restores the 20 W box value and the electrode's zero position for later tests.
            TestUi.Run(() => box.Value = 20);
            arc.PointToMove(0, 5000);
            Assert.True(TestUi.WaitFor(() => arc.Position == 0 && !arc.MoveStatus));
        }

        [Fact]
        public void LedSwitchKeepsBothExposures()
        {
            Button led = Get<Button>("btnLedSwitch");
            double x0 = MainForm.camera_X.GetExposure();
            double y0 = MainForm.camera_Y.GetExposure();
            // Two different exposures let the test see that each camera gets its own value back.
            MainForm.camera_X.SetExposure(1111);
            MainForm.camera_Y.SetExposure(2222);
            Assert.True(TestUi.WaitFor(() => MainForm.ledStatus && led.Text == "LED OFF"));

            TestUi.Run(() => Press("btnLedSwitch"));
            Assert.True(TestUi.WaitFor(() => !MainForm.ledStatus && led.Text == "LED ON"));
            // Turning the LED off sets both cameras to the same fixed exposure.
            Assert.Equal(new[] { 63860.0, 63860.0 }, new[] { MainForm.camera_X.GetExposure(), MainForm.camera_Y.GetExposure() });

            TestUi.Run(() => Press("btnLedSwitch"));
            Assert.True(TestUi.WaitFor(() => MainForm.ledStatus && led.Text == "LED OFF"));
            // Turning it on restores each camera's exposure from before the switch, not a shared
            // value.
            Assert.Equal(new[] { 1111.0, 2222.0 }, new[] { MainForm.camera_X.GetExposure(), MainForm.camera_Y.GetExposure() });

            MainForm.camera_X.SetExposure(x0);
            MainForm.camera_Y.SetExposure(y0);
        }

        [Fact]
        public void StopEndsMotionDischargeAndSequenceAndResetReturnsElectrode()
        {
            AxisControl[] axes =
            {
                MainForm.axisFixtureLeft, MainForm.axisFixtureRight,
                MainForm.fixtureLeft_X, MainForm.fixtureLeft_Y, MainForm.fixtureLeft_X1, MainForm.fixtureLeft_Y1,
                MainForm.fixtureRight_X, MainForm.fixtureRight_Y, MainForm.fixtureRight_X1, MainForm.fixtureRight_Y1,
            };
            AxisControl arc = MainForm.axisHeater_Z;
            // The private runThread field is read by reflection to check that the sequence thread
            // has ended.
            FieldInfo runThread = typeof(MainForm).GetField("runThread", BindingFlags.Instance | BindingFlags.NonPublic);
            // The splice log is saved here and written back at the end, since stop and reset
            // replace or extend it.
            string log = MainForm.spliceMessage;
            Assert.True(DeviceFixture.WaitIdle());
            int[] start = Positions(axes);

            // 放电开关的序列正把电极移向放电位置；同时各轴运动、正在放电
            TestUi.Run(() => Press("btnHeaterSwitch"));
            // The discharge-switch sequence must be moving the electrode before the stop.
            Assert.True(TestUi.WaitFor(() => arc.MoveStatus));
            MainForm.heater.Open(20);
            foreach (AxisControl a in axes)
            {
                a.JogMove(1);
            }
            // Waits until discharge is on and every axis and the electrode have left zero in the
            // positive direction.
            Assert.True(TestUi.WaitFor(() => MainForm.heaterNowPower == 20 && axes.All(a => a.Position > 0) && arc.Position > 0));

            TestUi.Run(() => Press("btnStop"));
            // Checked without waiting: the stop message must already have replaced the whole log
            // when the click returns.
            Assert.Equal("停止完成！\r\n", MainForm.spliceMessage);
            Assert.True(TestUi.WaitFor(() => !((Thread)runThread.GetValue(device.Form)).IsAlive));
            Assert.True(DeviceFixture.WaitIdle());
            Assert.True(TestUi.WaitFor(() => !MainForm.heater.HeatStatus && MainForm.heaterNowPower == 0));
            Assert.DoesNotContain(axes.Append(arc), a => a.PositiveStatus || a.NegativeStatus);
            // The electrode must have stopped strictly between 0 and the heat position, so the
            // stop cut its move short.
            Assert.InRange(arc.Position, 1, (int)Math.Round(MainForm.motorParameter.HeatPos * arc.DistToPos) - 1);

            // 复位：电极回到 0
            TestUi.Run(() => Press("btnReset"));
            // Reset must bring the electrode back to 0 and append its completion message.
            Assert.True(TestUi.WaitFor(() => arc.Position == 0 && !arc.MoveStatus && MainForm.spliceMessage.Contains("复位完成！")));

            for (int i = 0; i < axes.Length; i++)
            {
                axes[i].PointToMove(start[i] / axes[i].DistToPos);
            }
            Assert.True(DeviceFixture.WaitIdle());
            Assert.Equal(start, Positions(axes));
            MainForm.spliceMessage = log;
        }
    }
}
