/*
 * Turns the LED back on and restores both cameras' exposures from the values that CloseLed saved.
 * If CloseLed has not run, the restored values are whatever those fields already held.
 */
namespace 三电极熔接系统
{
    /// <summary>
    /// 开灯
    /// </summary>
    public class OpenLed : WeldCommand
    {
        public OpenLed()
        {
            CommandName = "开灯";
        }

        public override void Excute()
        {
            MainForm.heater.OpenLed();
            MainForm.camera_X.SetExposure(MainForm.cameraExposure_X);
            MainForm.camera_Y.SetExposure(MainForm.cameraExposure_Y);
        }
    }
}
