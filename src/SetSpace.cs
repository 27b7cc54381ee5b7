/*
 * Moves both fixtures so that the fibers sit at -Space/2 and +Space/2, repeating ExcuteCount
 * times. Each pass reads leftPos_X and rightPos_X again and waits until both fixtures have
 * stopped.
 */
namespace 三电极熔接系统
{
    /// <summary>
    /// 设置间距步骤
    /// </summary>
    public class SetSpace : WeldCommand
    {
        //间距mm
        public double Space { get; set; }
        //移动速度mm/s
        public double MoveVel { get; set; }
        //熔接循环次数
        public double ExcuteCount { get; set; }

        public SetSpace()
        {
            CommandName = "设置间距";
        }

        public override void Excute()
        {
            System.Threading.Thread.Sleep(500);
            // ExcuteCount is a double, so 2.5 runs three passes (i = 0, 1, 2), and 0 or a negative
            // value runs none.
            for (int i = 0; i < ExcuteCount; i++)
            {
                // Example: Space 20 gives targets -10 and 10, and leftFiber -15 gives distance_L
                // -5 (toward the centre, as the right side's rightFiber 15 gives -5).
                double L_Fiber = -Space / 2;
                double R_Fiber = Space / 2;
                double leftFiber = MainForm.leftPos_X[0];
                double rightFiber = MainForm.rightPos_X[0];
                //左侧夹具移动
                double distance_L = 0 - (L_Fiber - leftFiber);
                //右侧夹具移动
                double distance_R = R_Fiber - rightFiber;
                // This uses exact double equality. When both fibers are already exactly on target,
                // it returns and skips any remaining passes.
                if (leftFiber == L_Fiber && rightFiber == R_Fiber)
                {
                    return;
                }
                // The speed is MoveVel times DistToPos_Z with the fraction dropped, and it is
                // passed the same way to both axes.
                int speed = (int)(MoveVel * MainForm.motorParameter.DistToPos_Z);
                MainForm.axisFixtureLeft.PointMove(distance_L, speed);
                MainForm.axisFixtureRight.PointMove(distance_R, speed);
                // Polls every 500 ms, with no timeout, before the next pass or the return.
                while (true)//两侧夹具都定位到位，供熔融装置下降
                {
                    if (!MainForm.axisFixtureLeft.MoveStatus && !MainForm.axisFixtureRight.MoveStatus)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(500);
                }
            }
        }
    }
}
