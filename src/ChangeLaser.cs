/*
 * Sets the heater to LaserPower by calling Open every time, without first checking HeatStatus.
 */
namespace 三电极熔接系统
{
    /// <summary>
    /// 加热电极改变功率
    /// </summary>
    public class ChangeLaser : WeldCommand
    {
        //加热功率
        public double LaserPower { get; set; }

        public ChangeLaser()
        {
            CommandName = "功率设置";
        }

        /// <summary>
        /// Unlike OpenLaser, this does not skip the call when the heater is already on.
        /// </summary>
        public override void Excute()
        {
            MainForm.heater.Open(LaserPower);
        }
    }
}
