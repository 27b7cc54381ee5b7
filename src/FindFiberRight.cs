/*
 * Mirrors FindFiberLeft for the right side. It jogs the right fixture until two fibers show or one
 * fiber shows on the right, then converts fiberRight[0] and moves at MaxVel to place the fiber at
 * +200. It polls every 100 ms until the axis stops.
 */
namespace 三电极熔接系统
{
    /// <summary>
    /// 寻找右光纤
    /// </summary>
    public class FindFiberRight : WeldCommand
    {
        public FindFiberRight()
        {
            CommandName = "寻找右光纤";
        }
        public override void Excute()
        {
            MainForm.axisFixtureRight.JogMove(-1, MainForm.motorParameter.FindFiberVel);
            while (true)
            {
                if (MainForm.cameraPreview_X.fCount == 2)
                {
                    MainForm.axisFixtureRight.Stop();
                    break;
                }
                // A lone fiber seen on the left does not stop the right fixture.
                if (MainForm.cameraPreview_X.fCount == 1 && MainForm.cameraPreview_X.leftOrRight == 1)
                {
                    MainForm.axisFixtureRight.Stop();
                    break;
                }
                System.Threading.Thread.Sleep(100);
            }
            // The pause comes after stopping and before fiberRight[0] is read.
            System.Threading.Thread.Sleep(1000);
            double fiberPos = MainForm.manualPara.CountPhysicalSize(MainForm.cameraPreview_X.fiberRight[0]);
            // Target is +200 µm: fiberPos 150 gives 200 - 150 = 50.
            double distance = 200 - fiberPos;
            MainForm.axisFixtureRight.PointMove(distance, MainForm.axisFixtureRight.MaxVel);
            // Returns only once the positioning move has stopped.
            while (true)
            {
                if (MainForm.axisFixtureRight.MoveStatus == false)
                {
                    break;
                }
                System.Threading.Thread.Sleep(100);
            }
        }
    }
}
