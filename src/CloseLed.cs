/*
 * Saves both cameras' current exposures into MainForm, sets a fixed exposure on each and then
 * turns the LED off through the heater.
 */
namespace 三电极熔接系统
{
    /// <summary>
    /// 关灯
    /// </summary>
    public class CloseLed : WeldCommand
    {
        public CloseLed()
        {
            CommandName = "关灯";
        }

        public override void Excute()
        {
            // The reads must come before SetExposure, because OpenLed restores these saved values.
            MainForm.cameraExposure_X = MainForm.camera_X.GetExposure();
            MainForm.cameraExposure_Y = MainForm.camera_Y.GetExposure();
            MainForm.camera_X.SetExposure(63860);
            MainForm.camera_Y.SetExposure(63860);
            MainForm.heater.CloseLed();
        }
    }
}
