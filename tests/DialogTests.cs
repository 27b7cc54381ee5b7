/*
 * Tests the settings dialogs that MainForm's buttons open, on the started device that the shared
 * fixture provides. Each test first records the settings files and the values in use. It then
 * changes them through the dialogs' controls and checks MainForm's static objects, the axes and
 * the XML files the dialogs save. A finally block puts everything back, because the tests of the
 * collection share the same running form and statics. Every finally calls CancelOpenDialogs before
 * anything else. A dialog left open by a failed assert would otherwise stop the restoring steps
 * from clicking the main form's buttons.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

namespace 三电极熔接系统.Tests
{
    /// <summary>
    /// The settings dialogs opened from MainForm's buttons: splice programs, motor
    /// parameters, electrode stage, cameras and preview offsets. OK applies and saves, Cancel keeps
    /// what is in use, a wrong number is refused.
    /// </summary>
    [Collection("Device")]
    public class DialogTests
    {
        /// <summary>
        /// Injected by xUnit from the "Device" collection, so every test here uses the same form,
        /// port and camera folder.
        /// </summary>
        private readonly DeviceFixture device;

        public DialogTests(DeviceFixture device)
        {
            this.device = device;
        }

        /* 点击主窗体按钮，等待模态对话框出现 */
        private T Open<T>(string button) where T : Form
        {
            // The button's handler shows the dialog, so the click does not return it. The dialog
            // is found instead by polling Application.OpenForms.
            TestUi.Click(device.Form, button);
            T dialog = null;
            // The assignment inside the lambda keeps the found dialog. The Visible filter skips a
            // form of type T that is still listed but hidden.
            Assert.True(TestUi.WaitFor(() => (dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null));
            return dialog;
        }

        /* 点击对话框按钮 */
        private static void Press(Form dialog, string button)
        {
            // Runs on the UI thread. The cast throws if the named control is not a Button.
            TestUi.Run(() => ((Button)TestUi.Find(dialog, button)).PerformClick());
        }

        /* 点击确定或取消，等待对话框关闭 */
        private static void Close(Form dialog, string button)
        {
            Press(dialog, button);
            // A dialog that refuses its input stays visible, so a refused OK makes this assert
            // fail once the wait times out.
            Assert.True(TestUi.WaitFor(() => !dialog.Visible));
        }

        /* 测试失败时不留下打开的对话框：全部取消 */
        private static void CancelOpenDialogs()
        {
            // Only these five dialog types are cancelled. The main form and any other window are
            // left alone.
            Type[] dialogs = { typeof(SpliceSetForm), typeof(MotorSetForm), typeof(HeaterParaSetForm), typeof(CameraSetForm), typeof(CenterOffsetForm) };
            TestUi.Run(() =>
            {
                // ToList copies the matching forms first, because each Cancel click closes a form
                // and changes Application.OpenForms while it is being walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && dialogs.Contains(f.GetType())).ToList())
                {
                    ((Button)TestUi.Find(f, "btnCancel")).PerformClick();
                }
            });
        }

        private static void Enter(Form dialog, string name, string text)
        {
            // Sets Text directly rather than sending keys. It also works on a ComboBox such as
            // cbPortName, whose text is taken as typed.
            TestUi.Run(() => TestUi.Find(dialog, name).Text = text);
        }

        private static void Choose(Form dialog, string name, int index)
        {
            // ListControl covers both the ComboBox and the ListBox targets. Setting SelectedIndex
            // raises the same selection-changed event a user pick would.
            TestUi.Run(() => ((ListControl)TestUi.Find(dialog, name)).SelectedIndex = index);
        }

        /* 在属性表中输入一个值，同用户编辑：经由表项的 SetValue(Mono)，表发出 PropertyValueChanged */
        private static void TypeInGrid(Form dialog, string property, string text)
        {
            TestUi.Run(() =>
            {
                // Starts at the selected item and climbs to the root, so the search below covers
                // every category, not only the current one.
                GridItem item = ((PropertyGrid)TestUi.Find(dialog, "propertyGrid")).SelectedGridItem;
                while (item.Parent != null)
                {
                    item = item.Parent;
                }
                // Single throws unless exactly one item carries that property name. The ?. skips
                // category rows, which have no descriptor.
                item = Items(item).Single(i => i.PropertyDescriptor?.Name == property);
                object[] args = { text, null };
                // The method is looked up by the signature (object, string by reference),
                // including non-public members. The second slot of args receives the by-reference
                // string. The call's bool result must be true for the edit to count as accepted.
                Assert.True((bool)item.GetType().GetMethod("SetValue", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                    null, new[] { typeof(object), typeof(string).MakeByRefType() }, null).Invoke(item, args));
            });
        }

        private static IEnumerable<GridItem> Items(GridItem item)
        {
            // Depth-first, parent first: the item itself, then each child's subtree in order, so a
            // root yields its categories followed by their properties.
            return new[] { item }.Concat(item.GridItems.Cast<GridItem>().SelectMany(Items));
        }

        private static T Load<T>(string path)
        {
            using (FileStream fs = File.OpenRead(path))
            {
                // Reads back with XmlSerializer of T. A file that does not deserialize as T fails
                // the test here.
                return (T)new XmlSerializer(typeof(T)).Deserialize(fs);
            }
        }

        /* 文件内容，不存在为null */
        private static string ReadOrNull(string path)
        {
            // Null marks a file that did not exist, so the restore loops delete it instead of
            // writing it back empty.
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }

        [Fact]
        public void SpliceProgramsAreEditedSavedAndChosen()
        {
            // The whole file text is kept so the finally block can restore it byte for byte.
            string path = MainForm.spliceParameterPath;
            string original = File.ReadAllText(path);
            ComboBox box = (ComboBox)TestUi.Find(device.Form, "cbSpliceProgram");
            // Re-reads the combo items on the UI thread each time it is called, so later calls see
            // the list after each dialog.
            Func<string[]> names = () => TestUi.Run(() => box.Items.Cast<string>().ToArray());
            string[] before = names();
            int chosen = TestUi.Run(() => box.SelectedIndex);
            // The programs added below land at indexes n and n+1.
            int n = before.Length;
            try
            {
                // 添加两个程序，改第一个的间距并改名，删除第二个；确定后保存，程序框列出它们并仍选原程序
                SpliceSetForm dialog = Open<SpliceSetForm>("btnSpliceSet");
                Press(dialog, "btnAdd");
                Press(dialog, "btnAdd");
                // Selects the first added program; the grid then edits it.
                Choose(dialog, "lbPrograms", n);
                TypeInGrid(dialog, "PreGap", "60");
                TypeInGrid(dialog, "SpliceProgramName", "测试程序");
                // The second added program is deleted, so one new program remains in the list.
                Choose(dialog, "lbPrograms", n + 1);
                Press(dialog, "btnDelete");
                Close(dialog, "btnOK");
                // The new program is appended after the existing ones, and the chosen index is
                // unchanged by adding at the end.
                Assert.Equal(before.Concat(new[] { "测试程序" }), names());
                Assert.Equal(chosen, TestUi.Run(() => box.SelectedIndex));
                SpliceProgram_List saved = Load<SpliceProgram_List>(path);
                // The saved list must be in the same order as the combo box.
                Assert.Equal(names(), saved.SpliceParameter_List.Select(sp => sp.SpliceProgramName));
                Assert.Equal(60, saved.SpliceParameter_List[n].PreGap);
                Assert.Equal(chosen, saved.index);

                // 在程序框中选新程序：预熔间距按钮按它的间距移动两侧Z轴
                TestUi.Run(() => box.SelectedIndex = n);
                Assert.Equal("测试程序", MainForm.select_spliceParameter.SpliceProgramName);
                int left = MainForm.axisFixtureLeft.Position, right = MainForm.axisFixtureRight.Position;
                double toPulses = MainForm.axisFixtureLeft.DistToPos;
                // With the PreGap of 60, the expected move is 30 plus the left fibre's x and 30
                // minus the right fibre's x, in pulses. For example, leftPos_X[0] = -10.5 with 100
                // pulses per unit gives (30 - 10.5) * 100 = 1950. Rounding matches the whole-pulse
                // positions.
                int moveLeft = (int)Math.Round((30 + MainForm.leftPos_X[0]) * toPulses), moveRight = (int)Math.Round((30 - MainForm.rightPos_X[0]) * toPulses);
                TestUi.Click(device.Form, "btnPrefuseGap");
                // The move is checked against positions recorded just before the click, so any
                // starting point works.
                Assert.True(TestUi.WaitFor(() => MainForm.axisFixtureLeft.Position == left + moveLeft && MainForm.axisFixtureRight.Position == right + moveRight));
                Assert.True(DeviceFixture.WaitIdle());
                // Moves both Z axes back to the recorded pulses. PointToMove takes a distance,
                // hence the division by toPulses. Later tests then start from the same place.
                MainForm.axisFixtureLeft.PointToMove(left / toPulses);
                MainForm.axisFixtureRight.PointToMove(right / toPulses);
                Assert.True(DeviceFixture.WaitIdle() && MainForm.axisFixtureLeft.Position == left && MainForm.axisFixtureRight.Position == right);

                // 取消：改过的值和添加的程序都不保留，文件和程序框不变
                string savedText = File.ReadAllText(path);
                dialog = Open<SpliceSetForm>("btnSpliceSet");
                TypeInGrid(dialog, "PreGap", "70");
                Press(dialog, "btnAdd");
                Close(dialog, "btnCancel");
                Assert.Equal(savedText, File.ReadAllText(path));
                Assert.Equal(before.Concat(new[] { "测试程序" }), names());
                // The selection stays on the new program chosen above, even after the dialog is
                // cancelled.
                Assert.Equal(n, TestUi.Run(() => box.SelectedIndex));
                Assert.Equal(60, MainForm.select_spliceParameter.PreGap);

                // 删除所选程序之前的一个程序：确定后程序框仍选中所选程序
                dialog = Open<SpliceSetForm>("btnSpliceSet");
                // Index 0 lies before the chosen program n. Deleting it shifts that program to n -
                // 1, which the saved index must follow.
                Choose(dialog, "lbPrograms", 0);
                Press(dialog, "btnDelete");
                Close(dialog, "btnOK");
                Assert.Equal("测试程序", TestUi.Run(() => box.Text));
                Assert.Equal(n - 1, Load<SpliceProgram_List>(path).index);
                Assert.Equal("测试程序", MainForm.select_spliceParameter.SpliceProgramName);
            }
            finally
            {
                // Closes any dialog a failed assert left open, so the Open below can reach the
                // main form.
                CancelOpenDialogs();
                // 恢复原文件，取消对话框即从文件重新读入
                File.WriteAllText(path, original);
                // Opening and cancelling makes MainForm drop its edited list and take the restored
                // file.
                Close(Open<SpliceSetForm>("btnSpliceSet"), "btnCancel");
                TestUi.Run(() => box.SelectedIndex = chosen);
            }
            // Checked after the finally so the restored program list and selection are confirmed
            // even though restoring cannot fail the test.
            Assert.Equal(before, names());
            Assert.Equal(before[chosen], MainForm.select_spliceParameter.SpliceProgramName);
        }

        [Fact]
        public void MotorSettingsRebuildTheAxesOnOkOnly()
        {
            string path = MainForm.motorParameterPath;
            string original = File.ReadAllText(path);
            double maxVelZ = MainForm.motorParameter.MaxVel_Z, lead = MainForm.motorParameter.Lead_XY;
            // The old axis object is kept so that Assert.Same can tell whether Cancel rebuilt the
            // axes.
            AxisControl left = MainForm.axisFixtureLeft;
            try
            {
                // 取消：使用中的参数和轴都不变
                MotorSetForm dialog = Open<MotorSetForm>("btnMotorSet");
                // Adding 500 gives a value that differs from the one in use.
                TypeInGrid(dialog, "MaxVel_Z", (maxVelZ + 500).ToString());
                Close(dialog, "btnCancel");
                Assert.Equal(maxVelZ, MainForm.motorParameter.MaxVel_Z);
                Assert.Same(left, MainForm.axisFixtureLeft);
                Assert.Equal(original, File.ReadAllText(path));

                // 确定：按新值重建各轴并保存
                dialog = Open<MotorSetForm>("btnMotorSet");
                TypeInGrid(dialog, "MaxVel_Z", (maxVelZ + 500).ToString());
                // Doubling the lead halves DistToPos, which is PulsePerRev_9016 / Lead_XY. For
                // example, 10000 / 5 = 2000 becomes 10000 / 10 = 1000.
                TypeInGrid(dialog, "Lead_XY", (lead * 2).ToString());
                Close(dialog, "btnOK");
                // Polls because the axes are rebuilt as a result of OK and are read from the
                // static field afresh.
                Assert.True(TestUi.WaitFor(() => MainForm.axisFixtureLeft.MaxVel == maxVelZ + 500));
                Assert.Equal(maxVelZ + 500, MainForm.axisFixtureRight.MaxVel);
                Assert.Equal(MainForm.motorParameter.PulsePerRev_9016 / (lead * 2), MainForm.fixtureRight_Y.DistToPos);
                MotorParameter saved = Load<MotorParameter>(path);
                Assert.Equal(maxVelZ + 500, saved.MaxVel_Z);
                Assert.Equal(lead * 2, saved.Lead_XY);

                // 恢复
                dialog = Open<MotorSetForm>("btnMotorSet");
                // Restores through the dialog, not only the file, so the axes in use are rebuilt
                // with the old values. The finally block then rewrites the exact original text.
                TypeInGrid(dialog, "MaxVel_Z", maxVelZ.ToString());
                TypeInGrid(dialog, "Lead_XY", lead.ToString());
                Close(dialog, "btnOK");
                Assert.True(TestUi.WaitFor(() => MainForm.axisFixtureLeft.MaxVel == maxVelZ));
                Assert.Equal(MainForm.motorParameter.PulsePerRev_9016 / lead, MainForm.fixtureRight_Y.DistToPos);
            }
            finally
            {
                CancelOpenDialogs();
                File.WriteAllText(path, original);
            }
        }

        [Fact]
        public void ElectrodeStageSettingsAreUsedByDischargeAndReset()
        {
            string path = MainForm.motorParameterPath;
            string original = File.ReadAllText(path);
            MotorParameter p = MainForm.motorParameter;
            // The three stage values are recorded so the finally block can enter them back into
            // the dialog.
            double heatPos = p.HeatPos, resetPos = p.ResetPos_Heater, maxVel = p.MaxVel_Heater;
            NumericUpDown power = (NumericUpDown)TestUi.Find(device.Form, "nudHeatPower");
            decimal powerBefore = TestUi.Run(() => power.Value);
            try
            {
                HeaterParaSetForm dialog = Open<HeaterParaSetForm>("btnHeaterParaSet");
                Enter(dialog, "txtHeatPos", "40");
                Enter(dialog, "txtResetPos_Heater", (resetPos + 500).ToString());
                Enter(dialog, "txtMaxVel_Heater", "100");
                Close(dialog, "btnOK");
                MotorParameter saved = Load<MotorParameter>(path);
                // The int 40 is promoted to double, so the arrays compare as doubles against the
                // saved file.
                Assert.Equal(new[] { 40, resetPos + 500, 100 }, new[] { saved.HeatPos, saved.ResetPos_Heater, saved.MaxVel_Heater });
                Assert.Equal(new[] { 40, resetPos + 500, 100 }, new[] { MainForm.motorParameter.HeatPos, MainForm.motorParameter.ResetPos_Heater, MainForm.motorParameter.MaxVel_Heater });

                // 放电：电极台以新速度(1000脉冲/秒，旧速度的1/20)移到新放电位置，再放电
                TestUi.Run(() => power.Value = 5);
                // The expected stage position in pulses: the new discharge position 40 times
                // pulses per unit, rounded.
                int target = (int)Math.Round(40 * MainForm.axisHeater_Z.DistToPos);
                DateTime start = DateTime.Now;
                TestUi.Click(device.Form, "btnHeaterSwitch");
                Assert.True(TestUi.WaitFor(() => MainForm.axisHeater_Z.Position == target));
                // A lower bound on travel time. At the old speed the stage would reach the target
                // sooner than this.
                Assert.True(DateTime.Now - start > TimeSpan.FromMilliseconds(300));
                // The discharge must start with the power from nudHeatPower, which was set to 5
                // above.
                Assert.True(TestUi.WaitFor(() => MainForm.heater.HeatStatus && MainForm.heaterNowPower == 5));
                // A second click on the same button stops the discharge.
                TestUi.Click(device.Form, "btnHeaterSwitch");
                Assert.True(TestUi.WaitFor(() => !MainForm.heater.HeatStatus));

                // 复位：以新速度回到0
                start = DateTime.Now;
                TestUi.Click(device.Form, "btnReset");
                // Reset must bring the stage to 0 and stop it, still at the slow speed, timed the
                // same way.
                Assert.True(TestUi.WaitFor(() => MainForm.axisHeater_Z.Position == 0 && !MainForm.axisHeater_Z.MoveStatus));
                Assert.True(DateTime.Now - start > TimeSpan.FromMilliseconds(300));
            }
            finally
            {
                CancelOpenDialogs();
                // Restores through the dialog so axisHeater_Z gets its old speed back. The assert
                // after the finally checks this.
                HeaterParaSetForm dialog = Open<HeaterParaSetForm>("btnHeaterParaSet");
                Enter(dialog, "txtHeatPos", heatPos.ToString());
                Enter(dialog, "txtResetPos_Heater", resetPos.ToString());
                Enter(dialog, "txtMaxVel_Heater", maxVel.ToString());
                Close(dialog, "btnOK");
                // Written after the dialog's own save, so the file ends with the exact original
                // text.
                File.WriteAllText(path, original);
                TestUi.Run(() => power.Value = powerBefore);
            }
            Assert.Equal(maxVel, MainForm.axisHeater_Z.MaxVel);
        }

        [Fact]
        public void CameraSettingsAreAppliedAndSaved()
        {
            // Any of these four files may be absent; ReadOrNull records that.
            string[] paths = { MainForm.cameraNamePath, MainForm.configPath_X, MainForm.configPath_Y, MainForm.manualParameterPath };
            string[] files = paths.Select(ReadOrNull).ToArray();
            ManualParameter m = MainForm.manualPara;
            double exposureX = MainForm.camera_X.GetExposure(), exposureY = MainForm.camera_Y.GetExposure(), pixelSize = m.pixelSize;
            int alignMode = m.alignMode;
            string portName = m.portName;
            // The test uses indexes 0 and 1 of this list, so it needs at least two cameras.
            List<string> cameras = MainForm.cameraNameList;
            try
            {
                // X、Y相机互换，改曝光、像素尺寸、对齐方式、通讯口，选测量工具“点距离”
                CameraSetForm dialog = Open<CameraSetForm>("btnCameraSet");
                // Swaps the cameras between X and Y. The different indexes avoid the same-camera
                // refusal.
                Choose(dialog, "cbCameraX", 1);
                Choose(dialog, "cbCameraY", 0);
                Enter(dialog, "txtExposureX", (exposureX + 1000).ToString());
                Enter(dialog, "txtExposureY", (exposureY + 2000).ToString());
                Enter(dialog, "txtPixelSize", (pixelSize / 2).ToString());
                // Flips the mode between 0 and 1 so that it always changes.
                Choose(dialog, "cbAlignMode", alignMode == 0 ? 1 : 0);
                Enter(dialog, "cbPortName", "/dev/ttyS0");
                Choose(dialog, "cbMeasureType", 1);
                // A measurement point is added so that the check after OK shows the points are
                // cleared.
                TestUi.Run(() => CameraPreview.points.Add(new PointF(1, 1)));
                Close(dialog, "btnOK");

                // The camera name file holds the X camera name, a comma, then the Y camera name.
                Assert.Equal(cameras[1] + "," + cameras[0], File.ReadAllText(MainForm.cameraNamePath));
                Assert.Equal(exposureX + 1000, MainForm.camera_X.GetExposure());
                Assert.Equal(exposureY + 2000, MainForm.camera_Y.GetExposure());
                Assert.Contains("Exposure=" + (exposureX + 1000), File.ReadAllText(MainForm.configPath_X));
                Assert.Contains("Exposure=" + (exposureY + 2000), File.ReadAllText(MainForm.configPath_Y));
                ManualParameter saved = Load<ManualParameter>(MainForm.manualParameterPath);
                // Boxed object arrays let the double, int and string values be compared in one
                // assert.
                Assert.Equal(new object[] { pixelSize / 2, alignMode == 0 ? 1 : 0, "/dev/ttyS0" }, new object[] { saved.pixelSize, saved.alignMode, saved.portName });
                Assert.Equal(new object[] { pixelSize / 2, alignMode == 0 ? 1 : 0, "/dev/ttyS0" }, new object[] { m.pixelSize, m.alignMode, m.portName });
                Assert.Equal(CameraPreview.MeasureType.PointDist, CameraPreview.measureType);
                Assert.Empty(CameraPreview.points);
                // 新的像素尺寸换算光纤位置
                Assert.True(TestUi.WaitFor(() => MainForm.leftPos_X[0] == Math.Round(MainForm.cameraPreview_X.fiberLeft[0] * pixelSize / 2, 1)
                    && Math.Abs(MainForm.leftPos_X[0]) > 1));

                // 再次打开时显示已保存的设置
                dialog = Open<CameraSetForm>("btnCameraSet");
                // The reopened dialog must show the saved cameras, exposure and measurement name.
                Assert.Equal(new[] { cameras[1], cameras[0], (exposureX + 1000).ToString(), "点距离" },
                    TestUi.Run(() => new[] { "cbCameraX", "cbCameraY", "txtExposureX", "cbMeasureType" }.Select(c => TestUi.Find(dialog, c).Text).ToArray()));

                // 恢复
                Enter(dialog, "txtExposureX", exposureX.ToString());
                Enter(dialog, "txtExposureY", exposureY.ToString());
                Enter(dialog, "txtPixelSize", pixelSize.ToString());
                // Picks the index equal to the original mode when that mode is 0 or 1.
                Choose(dialog, "cbAlignMode", alignMode == 0 ? 0 : 1);
                Enter(dialog, "cbPortName", portName);
                Choose(dialog, "cbMeasureType", 0);
                Close(dialog, "btnOK");
                // Restoring through the dialog must also bring back the in-use exposures,
                // parameters and measure type.
                Assert.Equal(new object[] { exposureX, exposureY, pixelSize, alignMode, portName, CameraPreview.MeasureType.None },
                    new object[] { MainForm.camera_X.GetExposure(), MainForm.camera_Y.GetExposure(), m.pixelSize, m.alignMode, m.portName, CameraPreview.measureType });
            }
            finally
            {
                CancelOpenDialogs();
                // Puts each file back as recorded, deleting any that did not exist before.
                for (int i = 0; i < paths.Length; i++)
                {
                    if (files[i] == null)
                    {
                        File.Delete(paths[i]);
                    }
                    else
                    {
                        File.WriteAllText(paths[i], files[i]);
                    }
                }
            }
        }

        [Fact]
        public void CenterOffsetsShiftTheFibresAndAreAppliedAtLoad()
        {
            string path = MainForm.manualParameterPath;
            string original = File.ReadAllText(path);
            // Both previews must see two fibres first, so the copied positions are a valid
            // baseline.
            Assert.True(TestUi.WaitFor(() => MainForm.cameraPreview_X.fCount == 2 && MainForm.cameraPreview_Y.fCount == 2));
            // Clone copies the arrays, so later detections cannot change the baseline.
            float[] x = (float[])MainForm.cameraPreview_X.fiberLeft.Clone(), y = (float[])MainForm.cameraPreview_Y.fiberLeft.Clone();
            string[] boxes = { "txtOffsetX_X", "txtOffsetY_X", "txtOffsetX_Y", "txtOffsetY_Y" };
            Func<float[]> offsets = () => new[] { MainForm.cameraPreview_X.offsetX, MainForm.cameraPreview_X.offsetY, MainForm.cameraPreview_Y.offsetX, MainForm.cameraPreview_Y.offsetY };
            try
            {
                CenterOffsetForm dialog = Open<CenterOffsetForm>("btnCenterOffset");
                for (int i = 0; i < 4; i++)
                {
                    // Enters 10, 6, -8 and 4 in the four boxes, in order.
                    Enter(dialog, boxes[i], new[] { "10", "6", "-8", "4" }[i]);
                }
                Close(dialog, "btnOK");
                Assert.Equal(new float[] { 10, 6, -8, 4 }, offsets());
                ManualParameter saved = Load<ManualParameter>(path);
                Assert.Equal(new float[] { 10, 6, -8, 4 }, new[] { saved.offsetX_X, saved.offsetY_X, saved.offsetX_Y, saved.offsetY_Y });
                // 下一次检测起光纤位置按偏移移动
                Assert.True(TestUi.WaitFor(() => MainForm.cameraPreview_X.fiberLeft[0] == x[0] - 10 && MainForm.cameraPreview_X.fiberLeft[1] == x[1] - 6
                    && MainForm.cameraPreview_Y.fiberLeft[0] == y[0] + 8 && MainForm.cameraPreview_Y.fiberLeft[1] == y[1] - 4));

                // 下次启动程序时读入并应用偏移
                MainForm.cameraPreview_X.offsetX = MainForm.cameraPreview_X.offsetY = MainForm.cameraPreview_Y.offsetX = MainForm.cameraPreview_Y.offsetY = 0;
                LoadAnotherMainForm();
                Assert.Equal(new float[] { 10, 6, -8, 4 }, offsets());

                dialog = Open<CenterOffsetForm>("btnCenterOffset");
                // The reopened dialog shows the saved offsets as text.
                Assert.Equal(new[] { "10", "6", "-8", "4" }, TestUi.Run(() => boxes.Select(b => TestUi.Find(dialog, b).Text).ToArray()));
                for (int i = 0; i < 4; i++)
                {
                    Enter(dialog, boxes[i], "0");
                }
                Close(dialog, "btnOK");
                // new float[4] is all zeros, the offsets just entered.
                Assert.Equal(new float[4], offsets());
                // With zero offsets, the fibres return to the baseline positions.
                Assert.True(TestUi.WaitFor(() => MainForm.cameraPreview_X.fiberLeft.SequenceEqual(x) && MainForm.cameraPreview_Y.fiberLeft.SequenceEqual(y)));
            }
            finally
            {
                CancelOpenDialogs();
                File.WriteAllText(path, original);
            }
        }

        /* 另建一个主窗体载入设置文件后关闭(同SettingsTests)，运行中的设备和各设置对象保持不变 */
        private static void LoadAnotherMainForm()
        {
            // The new form's construction can replace these statics, so each one is kept here and
            // put back in the finally block.
            MainForm started = MainForm.mainForm;
            CameraCreate cameraX = MainForm.camera_X, cameraY = MainForm.camera_Y;
            MotorParameter motor = MainForm.motorParameter;
            ManualParameter manual = MainForm.manualPara;
            SpliceProgram_List programs = MainForm.spliceProgram_List;
            SpliceParameter chosen = MainForm.select_spliceParameter;
            // The camera statics are cleared while the second form is built and restored
            // afterwards.
            MainForm.camera_X = MainForm.camera_Y = null;
            try
            {
                // The second form is shown and closed on the UI thread within the same call.
                TestUi.Run(() => { MainForm f = new MainForm(); f.Show(); f.Close(); });
            }
            finally
            {
                MainForm.mainForm = started;
                MainForm.camera_X = cameraX;
                MainForm.camera_Y = cameraY;
                MainForm.motorParameter = motor;
                MainForm.manualPara = manual;
                MainForm.spliceProgram_List = programs;
                // The program list static is set to the restored object's own list, so the two
                // refer to the same list again.
                MainForm.spliceParameter_list = programs.SpliceParameter_List;
                MainForm.select_spliceParameter = chosen;
            }
        }

        [Fact]
        public void WrongValuesAreRefusedAndChangeNothing()
        {
            string[] paths = { MainForm.motorParameterPath, MainForm.manualParameterPath, MainForm.cameraNamePath, MainForm.spliceParameterPath };
            string[] files = paths.Select(ReadOrNull).ToArray();
            // Snapshot of every in-use value the refused inputs could touch. It is compared after
            // all refusals.
            Func<object[]> used = () => new object[]
            {
                MainForm.motorParameter.HeatPos, MainForm.motorParameter.ResetPos_Heater, MainForm.motorParameter.MaxVel_Heater, MainForm.axisHeater_Z.MaxVel,
                MainForm.manualPara.pixelSize, MainForm.manualPara.alignMode, MainForm.manualPara.portName, MainForm.camera_X.GetExposure(), MainForm.camera_Y.GetExposure(),
                CameraPreview.measureType, MainForm.cameraPreview_X.offsetX, MainForm.cameraPreview_Y.offsetY, MainForm.manualPara.offsetX_X,
                string.Join(",", MainForm.spliceParameter_list.Select(sp => sp.SpliceProgramName)), MainForm.select_spliceParameter.SpliceProgramName
            };
            object[] before = used();
            try
            {
                // Each call enters one bad value: text that is not a number, a zero speed, a
                // negative exposure, the same camera twice, or a malformed offset.
                Refused<HeaterParaSetForm>("btnHeaterParaSet", "txtHeatPos", "abc", "请输入正确的数值");
                Refused<HeaterParaSetForm>("btnHeaterParaSet", "txtMaxVel_Heater", "0", "请输入正确的数值");
                Refused<CameraSetForm>("btnCameraSet", "txtPixelSize", "abc", "请输入正确的数值");
                Refused<CameraSetForm>("btnCameraSet", "txtExposureX", "-5", "请输入正确的数值");
                Refused<CameraSetForm>("btnCameraSet", "cbCameraY", null, "不能选同一相机");
                Refused<CenterOffsetForm>("btnCenterOffset", "txtOffsetY_Y", "1a", "请输入正确的偏移数值");

                // 程序名改为已有的名字：提示并改回
                SpliceSetForm dialog = Open<SpliceSetForm>("btnSpliceSet");
                Press(dialog, "btnAdd");
                // The message count before the edit, so only a message shown after it can satisfy
                // the wait.
                int seen = TestUi.MessageCount();
                TypeInGrid(dialog, "SpliceProgramName", MainForm.spliceParameter_list[0].SpliceProgramName);
                Assert.True(TestUi.WaitForMessage("程序名不能为空或重复", since: seen));
                // Every program name must still be unique, which shows the duplicate name was
                // reverted.
                Assert.Equal(MainForm.spliceParameter_list.Count, MainForm.spliceParameter_list.Select(sp => sp.SpliceProgramName).Distinct().Count());
                Close(dialog, "btnCancel");

                // Refused values must leave the in-use values and every file unchanged.
                Assert.Equal(before, used());
                Assert.Equal(files, paths.Select(ReadOrNull));
            }
            finally
            {
                CancelOpenDialogs();
            }
        }

        /* 输入错误的值后点确定：提示，对话框不关闭；再取消 (text为null时X、Y选同一相机) */
        private void Refused<T>(string button, string box, string text, string message) where T : Form
        {
            T dialog = Open<T>(button);
            if (text == null)
            {
                // Picks in cbCameraY the index that cbCameraX already has, which makes both
                // cameras the same.
                Choose(dialog, box, TestUi.Run(() => ((ComboBox)TestUi.Find(dialog, "cbCameraX")).SelectedIndex));
            }
            else
            {
                Enter(dialog, box, text);
            }
            // Only messages shown after this count can satisfy the wait below.
            int seen = TestUi.MessageCount();
            Press(dialog, "btnOK");
            Assert.True(TestUi.WaitForMessage(message, since: seen));
            // The dialog must still be visible after the refusal; only Cancel closes it.
            Assert.True(TestUi.Run(() => dialog.Visible));
            Close(dialog, "btnCancel");
        }
    }
}
