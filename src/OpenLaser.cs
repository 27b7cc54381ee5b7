/*
 * Turns the heater on at LaserPower only when HeatStatus is false. If it is already on, its power
 * stays unchanged; ChangeLaser is the command that changes it.
 */
namespace 三电极熔接系统
{
    /// <summary>
    /// 加热电极放电
    /// </summary>
    public class OpenLaser : WeldCommand
    {
        //功率W
        public double LaserPower { get; set; }

        public OpenLaser()
        {
            CommandName = "电极放电";
        }

        public override void Excute()
        {
                if (MainForm.heater.HeatStatus == false)
                {
                    MainForm.heater.Open(LaserPower);
                }
        }
    }
}
