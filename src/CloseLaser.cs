/*
 * Switches the heater off, but only if HeatStatus reports it as on; otherwise it does nothing.
 */
namespace 三电极熔接系统
{
    /// <summary>
    /// 加热电极关闭
    /// </summary>
    public class CloseLaser : WeldCommand
    {
        public CloseLaser()
        {
            CommandName = "电极断电";
        }
        public override void Excute()
        {
                if (MainForm.heater.HeatStatus == true)
                {
                    MainForm.heater.Close();
                }
        }
    }
}
