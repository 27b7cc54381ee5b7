using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using Xunit;

namespace 三电极熔接系统.Tests
{
    /// <summary>
    /// The started device, shared by the tests of the "Device" collection: the board stand-in on
    /// a linked pty (BOARD_LINK, default /dev/ttyS9), two camera images with two fibres in a
    /// folder of this run (DVP_CAMERA_DIR), and a MainForm whose 启动设备 was clicked and whose
    /// electrode stage has been homed.
    /// </summary>
    public class DeviceFixture : IDisposable
    {
        public readonly MainForm Form;
        public readonly string CameraDir = Path.Combine(Path.GetTempPath(), "splicer-cameras-" + Process.GetCurrentProcess().Id);
        public readonly string Link = Environment.GetEnvironmentVariable("BOARD_LINK") ?? "/dev/ttyS9";
        private readonly Process board;

        public DeviceFixture()
        {
            string root = Path.GetDirectoryName(Path.GetDirectoryName(SourcePath()));
            board = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(root, "stubs", "board", "board.py")}\" --link {Link}") { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists(Link); i++)
            {
                Thread.Sleep(50);
            }

            Directory.CreateDirectory(CameraDir);
            WriteImages(-40, 40);
            Environment.SetEnvironmentVariable("DVP_CAMERA_DIR", CameraDir);

            Form = TestUi.Run(() => { MainForm f = new MainForm(); f.Show(); return f; });
            MainForm.manualPara.portName = Link;
            TestUi.Click(Form, "btnStartDevice");
            Assert.True(TestUi.WaitForMessage("设备复位完成！", 30000));
        }

        private static string SourcePath([CallerFilePath] string path = "")
        {
            return path;
        }

        /// <summary>Both cameras see the left tip and the right tip at these x from the centre (null: no fibre).</summary>
        public void WriteImages(float? leftTipX, float? rightTipX, float offsetY = 0, float tiltDegrees = 0, float cleaveDegrees = 0)
        {
            FibreImages.Write(Path.Combine(CameraDir, "camA.png"), leftTipX, rightTipX, offsetY, tiltDegrees, cleaveDegrees);
            FibreImages.Write(Path.Combine(CameraDir, "camB.png"), leftTipX, rightTipX, offsetY, tiltDegrees, cleaveDegrees);
        }

        /// <summary>Waits until every axis and the discharge have stopped.</summary>
        public static bool WaitIdle(int timeoutMs = 30000)
        {
            return TestUi.WaitFor(() => !MainForm.axisFixtureLeft.MoveStatus && !MainForm.axisFixtureRight.MoveStatus
                && !MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureLeft_X1.MoveStatus && !MainForm.fixtureLeft_Y1.MoveStatus
                && !MainForm.fixtureRight_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus && !MainForm.fixtureRight_X1.MoveStatus && !MainForm.fixtureRight_Y1.MoveStatus
                && !MainForm.axisHeater_Z.MoveStatus, timeoutMs);
        }

        public void Dispose()
        {
            TestUi.Run(() => Form.Close());
            board.Kill();
            board.WaitForExit();
            if (File.Exists(Link))
            {
                File.Delete(Link);
            }
            Directory.Delete(CameraDir, true);
        }
    }

    [CollectionDefinition("Device")]
    public class DeviceCollection : ICollectionFixture<DeviceFixture>
    {
    }
}
