/*
 * Moves the heater Z axis to HeatPos_Z at MaxVel with PointToMove, then polls every 200 ms until
 * the axis stops.
 */
namespace 三电极熔接系统
{
    /// <summary>
    /// 加热电极动作，运动到放电位置
    /// </summary>
    public class HeatPos : WeldCommand
    {
        //加热电极运动放电位置
        public double HeatPos_Z { get; set; }

        public double MaxVel { get; set; }

        public HeatPos()
        {
            CommandName = "放电位置";
        }

        public override void Excute()
        {
                // This uses PointToMove, not the PointMove that the other commands use, and the
                // loop returns as soon as MoveStatus is false.
                MainForm.axisHeater_Z.PointToMove(HeatPos_Z, MaxVel);
                while (true)
                {
                    if (!MainForm.axisHeater_Z.MoveStatus)
                    {
                        return;
                    }
                    System.Threading.Thread.Sleep(200);
                }
        }
    }
}
