/*
 * Runs single weld steps by calling Excute directly, on the test thread or on a Task while the
 * test samples progress. Expected moves are given in axis units and converted with Pulses, using
 * the SequenceTests helpers imported through using static. Each device test snapshots Positions
 * and restores the axes, images and any shared field it changed in finally. The last test fills
 * one step of every WeldCommand type by reflection and round-trips the program through
 * XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Xunit;
using static 三电极熔接系统.Tests.SequenceTests;

namespace 三电极熔接系统.Tests
{
    /// <summary>
    /// The weld steps run by a caller (Excute on the test thread), a group of steps per
    /// test, and a WeldProgram kept as XML. The find-fibre steps are the ones the find-fibre
    /// buttons run (SequenceTests).
    /// </summary>
    [Collection("Device")]
    public class WeldCommandTests
    {
        //Axes() 中的顺序
        private const int LZ = 0, RZ = 1, LX = 2, LY = 3, RX = 6, RY = 7, HZ = 10;

        /// <summary>
        /// The fixture the Device collection passes in; the tests use it for Show and Restore.
        /// </summary>
        private readonly DeviceFixture device;

        public WeldCommandTests(DeviceFixture device)
        {
            this.device = device;
        }

        /* 执行一步，检查各轴移动了给定的距离(轴的单位) */
        private static void Step(WeldCommand step, params (int axis, double units)[] moves)
        {
            // The expected array is taken before the step runs. The same axis may be listed more
            // than once and its moves add up, as in the SetSpace call with ExcuteCount 2.
            int[] expected = Positions();
            foreach (var (axis, units) in moves)
            {
                expected[axis] += Pulses(units, Axes()[axis]);
            }
            // The step runs on the calling thread; AssertPositions then waits for every axis to
            // stop where expected.
            step.Excute();
            AssertPositions(expected);
        }

        /// <summary>
        /// The advance steps push the clamps by their distance (left toward negative Z); the
        /// fibre-position steps move Z by target − tip and X/Y by the target minus the measured
        /// offset, in µm with each class's signs; SetSpace repeats its move from the measured tips
        /// and stands still when they already sit at ±Space/2.
        /// </summary>
        [Fact]
        public void AdvanceAndPositionStepsMoveTheClampsFromTheMeasuredFibres()
        {
            int[] start = Positions();
            double maxVelLeft = MainForm.axisFixtureLeft.MaxVel, maxVelRight = MainForm.axisFixtureRight.MaxVel;
            try
            {
                // Draws both fibres with a 10 px lateral offset so the position steps have an X/Y
                // difference to correct.
                Show(device, -39.5f, 40.5f, 10.5f);
                // A positive MoveDist moves the left Z negative and the right Z positive.
                Step(new AdvanceLeft { MoveDist = 5, MoveSpeed = 100 }, (LZ, -5));
                Step(new AdvanceRight { MoveDist = 5, MoveSpeed = 100 }, (RZ, 5));
                Step(new AdvanceDouble { LeftMoveDist = 3, LeftMoveSpeed = 100, RightMoveDist = 4, RightMoveSpeed = 100 }, (LZ, -3), (RZ, 4));

                // Read once after the advances. The images do not follow the Z, so these
                // measurements stay valid for the position steps below.
                double lz = MainForm.leftPos_X[0], lx = MainForm.leftPos_X[1], ly = MainForm.leftPos_Y[1];
                double rz = MainForm.rightPos_X[0], rx = MainForm.rightPos_X[1], ry = MainForm.rightPos_Y[1];
                // Example: PositionZ -30 with the left tip measured at -40 moves the left Z by
                // -(-30 + 40) = -10. X and Y are rounded to whole units with Convert.ToInt32.
                Step(new LeftFiberPosition { PositionZ = -30, PositionX = -3, PositionY = -2 },
                    (LZ, -(-30 - lz)), (LX, -Convert.ToInt32(-3 - lx)), (LY, Convert.ToInt32(-2 - ly)));
                Step(new RightFiberPosition { PositionZ = 30, PositionX = -3, PositionY = -2 },
                    (RZ, 30 - rz), (RX, -Convert.ToInt32(-3 - rx)), (RY, Convert.ToInt32(-2 - ry)));
                // DoublePosition is expected with the opposite X and Y signs on the left and the
                // unnegated X on the right, compared with the single-side steps above.
                Step(new DoublePosition { LeftPositionZ = -30, LeftPositionX = -3, LeftPositionY = -2, RightPositionZ = 30, RightPositionX = -3, RightPositionY = -2 },
                    (LZ, -(-30 - lz)), (LX, Convert.ToInt32(-3 - lx)), (LY, Convert.ToInt32(ly + 2)),
                    (RZ, 30 - rz), (RX, Convert.ToInt32(-3 - rx)), (RY, Convert.ToInt32(-2 - ry)));
                // The Z speed caps the position steps lower are back.
                Assert.Equal(maxVelLeft, MainForm.axisFixtureLeft.MaxVel);
                Assert.Equal(maxVelRight, MainForm.axisFixtureRight.MaxVel);

                // Each of the two runs moves the left Z by lz + 15 and the right by 15 - rz, both
                // from the same measurements because the images do not change.
                Step(new SetSpace { Space = 30, MoveVel = 100, ExcuteCount = 2 }, (LZ, lz + 15), (LZ, lz + 15), (RZ, 15 - rz), (RZ, 15 - rz));
                // No moves are listed: the tips are expected to measure at ±20 already, so a Space
                // of 40 leaves every axis in place.
                Step(new SetSpace { Space = 40, MoveVel = 100, ExcuteCount = 2 });
            }
            finally
            {
                // The MaxVel values are restored even after a failure, so a lowered speed cap
                // cannot slow later tests.
                MainForm.axisFixtureLeft.MaxVel = maxVelLeft;
                MainForm.axisFixtureRight.MaxVel = maxVelRight;
                Restore(device, start);
            }
        }

        /// <summary>
        /// HeatPos moves the electrode to its position; OpenLaser opens the discharge only when it
        /// is off; ChangeLaser changes the power; PowerDown ramps to its power over its time;
        /// CloseLaser closes it; HeaterReset homes the electrode through its negative limit;
        /// CloseLed darkens with the exposure kept, OpenLed restores both.
        /// </summary>
        [Fact]
        public void ElectrodeDischargeAndLedStepsDriveTheStageHeaterAndLight()
        {
            int[] start = Positions();
            Heater heater = MainForm.heater;
            try
            {
                new HeatPos { HeatPos_Z = 100 }.Excute();
                // HeatPos_Z is an absolute target: the electrode is expected at Pulses(100) no
                // matter where it started.
                AssertPositions(start.Select((p, i) => i == HZ ? Pulses(100, MainForm.axisHeater_Z) : p).ToArray());

                new OpenLaser { LaserPower = 10 }.Excute();
                Assert.True(TestUi.WaitFor(() => heater.HeatStatus && MainForm.heaterNowPower == 10));
                // A second OpenLaser while the discharge is on must leave the power at 10.
                new OpenLaser { LaserPower = 20 }.Excute();
                Assert.Equal(10, heater.HeatPower);
                new ChangeLaser { LaserPower = 15 }.Excute();
                Assert.True(TestUi.WaitFor(() => MainForm.heaterNowPower == 15));

                var powers = new List<double>();
                Stopwatch watch = Stopwatch.StartNew();
                // The ramp runs on a Task so this thread can sample heaterNowPower every 20 ms
                // while it runs.
                Task ramp = Task.Run(() => new PowerDown { LaserPower = 5, NeedTime = 1 }.Excute());
                while (!ramp.IsCompleted)
                {
                    powers.Add(MainForm.heaterNowPower);
                    Thread.Sleep(20);
                }
                ramp.Wait();
                // NeedTime 1 must take between 0.9 and 2 s.
                Assert.InRange(watch.Elapsed.TotalSeconds, 0.9, 2);
                Assert.Equal(5, heater.HeatPower, 6);
                Assert.True(TestUi.WaitFor(() => MainForm.heaterNowPower == 5));
                // At least one sample must fall strictly between the start and end powers, and the
                // samples must never rise.
                Assert.Contains(powers, p => p > 5 && p < 15);
                Assert.Equal(powers.OrderByDescending(p => p), powers);

                new CloseLaser().Excute();
                Assert.True(TestUi.WaitFor(() => !heater.HeatStatus && MainForm.heaterNowPower == 0));

                bool reachedLimit = false;
                // Homing runs on a Task so the negative limit can be seen while it runs; the axis
                // must end at 0.
                Task home = Task.Run(() => new HeaterReset { HeaterResetPos = MainForm.motorParameter.ResetPos_Heater, MaxVel = MainForm.motorParameter.MaxVel_Heater }.Excute());
                while (!home.IsCompleted)
                {
                    reachedLimit |= MainForm.axisHeater_Z.NegativeStatus;
                    Thread.Sleep(20);
                }
                home.Wait();
                Assert.True(reachedLimit);
                AssertPositions(start.Select((p, i) => i == HZ ? 0 : p).ToArray());

                // The exposures are saved so OpenLed can be checked to restore them.
                double exposureX = MainForm.camera_X.GetExposure(), exposureY = MainForm.camera_Y.GetExposure();
                new CloseLed().Excute();
                Assert.True(TestUi.WaitFor(() => !MainForm.ledStatus));
                // CloseLed must set both cameras to this exposure.
                Assert.Equal(new[] { 63860.0, 63860.0 }, new[] { MainForm.camera_X.GetExposure(), MainForm.camera_Y.GetExposure() });
                new OpenLed().Excute();
                Assert.True(TestUi.WaitFor(() => MainForm.ledStatus));
                Assert.Equal(new[] { exposureX, exposureY }, new[] { MainForm.camera_X.GetExposure(), MainForm.camera_Y.GetExposure() });
            }
            finally
            {
                // Turns the light back on if an assertion failed after CloseLed, so later tests
                // see lit images.
                if (!MainForm.ledStatus)
                {
                    new OpenLed().Excute();
                }
                Restore(device, start);
            }
        }

        /// <summary>
        /// AlignXY and AlignXY1 run one offset and one tilt correction and return when both sides
        /// have stopped; Align, with the angles already within ±0.05°, runs its five offset passes.
        /// </summary>
        [Fact]
        public void AlignStepsMoveByTheImageOffsetsAndTilt()
        {
            int[] start = Positions();
            try
            {
                Show(device, -39.5f, 40.5f, 10.5f, 0.3f);
                int[] expected = AfterAlignXY(Positions());
                new AlignXY().Excute();
                AssertPositions(expected);
                // Taken after the offset move, since the tilt move starts from there.
                expected = AfterAlignXY1(Positions());
                new AlignXY1().Excute();
                AssertPositions(expected);

                Show(device, -39.5f, null, 10.5f, 0.3f);
                expected = AfterAlignXY(Positions(), right: false);
                new AlignXY().Excute();
                // Compared without waiting, because these steps return only once both sides have
                // stopped.
                Assert.Equal(expected, Positions());
                expected = AfterAlignXY1(Positions(), right: false);
                new AlignXY1().Excute();
                Assert.Equal(expected, Positions());

                // With no tilt drawn the angles are already within ±0.05°, so Align runs only its
                // offset passes.
                Show(device, -39.5f, 40.5f, 10.5f);
                expected = Positions();
                // The images do not follow the axes, so each of the five passes finds the same
                // offset and moves by it again.
                for (int i = 0; i < 5; i++)
                {
                    expected = AfterAlignXY(expected);
                }
                new Align().Excute();
                AssertPositions(expected);
            }
            finally
            {
                Restore(device, start);
            }
        }

        /// <summary>
        /// SaveImage writes the X and the Y image into picturePath; WaitCommand counts down in
        /// spliceMessage over its time; the marker steps move nothing.
        /// </summary>
        [Fact]
        public void SaveImageWaitAndMarkerSteps()
        {
            int[] start = Positions();
            string message = MainForm.spliceMessage;
            try
            {
                // Files present before the step are excluded so only the two new images are
                // checked.
                string[] before = Directory.GetFiles(MainForm.picturePath);
                new SaveImage().Excute();
                string[] saved = Directory.GetFiles(MainForm.picturePath).Except(before).OrderBy(f => f).ToArray();
                // Sorted by name, the new files must start with X_ and then Y_.
                Assert.Equal(new[] { "X_", "Y_" }, saved.Select(f => Path.GetFileName(f).Substring(0, 2)));
                foreach (string file in saved)
                {
                    using (var image = new Bitmap(file))
                    {
                        // The saved images must keep the 1280x1024 size that FibreImages writes.
                        Assert.Equal(new Size(1280, 1024), image.Size);
                    }
                }

                string log = "4. 熔接\r\n等待倒计时：";
                // spliceMessage is primed with the step 4 line; the original is put back in
                // finally.
                MainForm.spliceMessage = "4. 熔接\r\n";
                var shown = new List<string>();
                Stopwatch watch = Stopwatch.StartNew();
                Task wait = Task.Run(() => new WaitCommand { WaitTime = 1.5 }.Excute());
                bool done;
                // The do-while samples once more after the task has finished, so the final
                // countdown message is caught.
                do
                {
                    done = wait.IsCompleted;
                    if (shown.LastOrDefault() != MainForm.spliceMessage)
                    {
                        shown.Add(MainForm.spliceMessage);
                    }
                    Thread.Sleep(20);
                }
                while (!done);
                wait.Wait();
                Assert.InRange(watch.Elapsed.TotalSeconds, 1.4, 2.5);
                // Messages no longer than the prefix are dropped. The countdown must show 1.5,
                // then 0.5 and then 0, each after the prefix.
                Assert.Equal(new[] { log + "1.5", log + "0.5\r\n", log + "0\r\n" }, shown.Where(m => m.Length > log.Length));

                foreach (WeldCommand marker in new WeldCommand[] { new PartitionLine { PartitionText = "—" }, new CutAngleSet { AngleOffset = true, AngleLimit = 1 },
                    new TensionZero(), new ToLeftAlign(), new ToLeftAlignXY(), new ToLeftAlignXY1() })
                {
                    marker.Excute();
                }
                // After the marker steps, no axis may have moved, the discharge must be off and
                // the light on.
                Assert.Equal(start, Positions());
                Assert.False(MainForm.heater.HeatStatus);
                Assert.True(MainForm.ledStatus);
            }
            finally
            {
                MainForm.spliceMessage = message;
                Restore(device, start);
            }
        }

        /// <summary>
        /// A WeldProgram with one step of every WeldCommand type, each property set, is written
        /// with XmlSerializer and read back with the same steps and values.
        /// </summary>
        [Fact]
        public void WeldProgramKeepsEveryStepTypeAndValueAsXml()
        {
            // Sorting by name fixes the order of the steps, so the types read back can be compared
            // by position.
            Type[] types = typeof(WeldCommand).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(WeldCommand))).OrderBy(t => t.Name).ToArray();
            var program = new WeldProgram { WeldProgramName = "测试程序" };
            int n = 0;
            foreach (Type type in types)
            {
                var step = (WeldCommand)Activator.CreateInstance(type);
                foreach (PropertyInfo p in type.GetProperties())
                {
                    // The running count gives every property of every step a different value, for
                    // example 3.25, true or 步骤3, so swapped values fail the comparison.
                    n++;
                    // A property of any other type fails here, so a new step type with such a
                    // property needs this test extended.
                    Assert.Contains(p.PropertyType, new[] { typeof(double), typeof(bool), typeof(string) });
                    p.SetValue(step, p.PropertyType == typeof(double) ? n + 0.25 : p.PropertyType == typeof(bool) ? (object)true : "步骤" + n);
                }
                program.ProgramSteps.Add(step);
            }

            var serializer = new XmlSerializer(typeof(WeldProgram));
            var xml = new StringWriter();
            serializer.Serialize(xml, program);
            var read = (WeldProgram)serializer.Deserialize(new StringReader(xml.ToString()));

            Assert.Equal(program.WeldProgramName, read.WeldProgramName);
            // The steps must come back in the same order and with their own concrete types, not
            // just as WeldCommand.
            Assert.Equal(types, read.ProgramSteps.Select(s => s.GetType()));
            for (int i = 0; i < types.Length; i++)
            {
                foreach (PropertyInfo p in types[i].GetProperties())
                {
                    Assert.Equal(p.GetValue(program.ProgramSteps[i]), p.GetValue(read.ProgramSteps[i]));
                }
            }
        }
    }
}
