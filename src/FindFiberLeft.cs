/*
 * Jogs the left fixture until the X preview shows two fibers or a single fiber on the left side.
 * It then converts fiberLeft[0] to a physical size, moves the fixture at MaxVel so the fiber sits
 * at -200, and waits for the move to stop.
 */
namespace 三电极熔接系统
{
    /// <summary>
    /// 寻找左光纤
    /// </summary>
    public class FindFiberLeft : WeldCommand
    {
        public FindFiberLeft()
        {
            CommandName = "寻找左光纤";
        }

        public override void Excute()
        {
            MainForm.axisFixtureLeft.JogMove(-1, MainForm.motorParameter.FindFiberVel);
            while (true)
            {
                if (MainForm.cameraPreview_X.fCount == 2)
                {
                    MainForm.axisFixtureLeft.Stop();
                    break;
                }
                // The search stops on a lone fiber only if it is on the left side; a lone right
                // fiber keeps the jog going.
                if (MainForm.cameraPreview_X.fCount == 1 && MainForm.cameraPreview_X.leftOrRight == 0)
                {
                    MainForm.axisFixtureLeft.Stop();
                    break;
                }
                System.Threading.Thread.Sleep(100);
            }
            // The pause comes after stopping and before fiberLeft[0] is read.
            System.Threading.Thread.Sleep(1000);
            //纤芯在左视野
            double fiberPos = MainForm.manualPara.CountPhysicalSize(MainForm.cameraPreview_X.fiberLeft[0]);
            // In µm, as the Z axes move: fiberPos -150 gives +50, and at -200 the move is zero.
            double distance = 0 - (-200 - fiberPos);
            MainForm.axisFixtureLeft.PointMove(distance, MainForm.axisFixtureLeft.MaxVel);
            // Polls every 100 ms until the axis reports it has stopped; there is no timeout.
            while (true)
            {
                if (MainForm.axisFixtureLeft.MoveStatus== false)
                {
                    break;
                }
                System.Threading.Thread.Sleep(100);
            }
        }
    }
}
