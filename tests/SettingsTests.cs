using System.IO;
using System.Windows.Forms;
using Xunit;

namespace 三电极熔接系统.Tests
{
    /// <summary>
    /// The settings files are written from the defaults at the first load, and the display
    /// switches and grid interval are saved at close and read back at the next load.
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void SettingsAreWrittenAtLoadAndKeptAcrossClose()
        {
            // A started device elsewhere in the run keeps its form and cameras.
            MainForm started = MainForm.mainForm;
            CameraCreate cameraX = MainForm.camera_X, cameraY = MainForm.camera_Y;
            MainForm.camera_X = MainForm.camera_Y = null;
            try
            {
                File.Delete(MainForm.motorParameterPath);
                File.Delete(MainForm.spliceParameterPath);
                File.Delete(MainForm.manualParameterPath);

                MainForm form = TestUi.Run(() => { MainForm f = new MainForm(); f.Show(); return f; });
                Assert.True(File.Exists(MainForm.motorParameterPath));
                Assert.True(File.Exists(MainForm.spliceParameterPath));
                Assert.True(File.Exists(MainForm.manualParameterPath));
                Assert.Equal("默认程序", TestUi.Run(() => TestUi.Find(form, "cbSpliceProgram").Text));
                bool grid = TestUi.Run(() => ((CheckBox)TestUi.Find(form, "cbWGX")).Checked);

                TestUi.Run(() =>
                {
                    // The controls are enabled by 启动设备; the device itself is not needed here.
                    TestUi.Find(form, "tlpForm").Enabled = true;
                    ((CheckBox)TestUi.Find(form, "cbWGX")).Checked = !grid;
                    TestUi.Find(form, "txtWGXInterval").Text = "150";
                    ((Button)TestUi.Find(form, "btnChangeWGXInterval")).PerformClick();
                    form.Close();
                });
                Assert.Contains("<wgxInterval>150</wgxInterval>", File.ReadAllText(MainForm.manualParameterPath));

                form = TestUi.Run(() => { MainForm f = new MainForm(); f.Show(); return f; });
                Assert.Equal(!grid, TestUi.Run(() => ((CheckBox)TestUi.Find(form, "cbWGX")).Checked));
                Assert.Equal("150", TestUi.Run(() => TestUi.Find(form, "txtWGXInterval").Text));
                TestUi.Run(() => form.Close());
            }
            finally
            {
                MainForm.mainForm = started;
                MainForm.camera_X = cameraX;
                MainForm.camera_Y = cameraY;
            }
        }
    }
}
