using System.Windows.Forms;
using Xunit;

namespace 三电极熔接系统.Tests
{
    /// <summary>
    /// 启动设备 opens the port, homes the electrode stage and starts the previews;
    /// the status frames reach the axes, the labels and the limit message.
    /// </summary>
    [Collection("Device")]
    public class DeviceTests
    {
        private readonly DeviceFixture device;

        public DeviceTests(DeviceFixture device)
        {
            this.device = device;
        }

        [Fact]
        public void StartDeviceOpensPortHomesAndStartsPreviews()
        {
            Assert.True(TestUi.Run(() => device.Form.spControl.IsOpen));
            Assert.True(TestUi.WaitFor(() => MainForm.axisHeater_Z.Position == 0 && !MainForm.axisHeater_Z.MoveStatus));
            Assert.Same(TestUi.Find(device.Form, "panelCameraX"), TestUi.Run(() => MainForm.cameraPreview_X.Parent));
            Assert.True(TestUi.WaitFor(() => MainForm.cameraPreview_X.fCount == 2 && MainForm.cameraPreview_Y.fCount == 2));
        }
    }
}
