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
        /// <summary>
        /// Same search as FindFiberLeft for the right fixture, at FindFiberVel, stopping on both
        /// fibres or the right fibre alone.
        /// </summary>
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
                if (MainForm.cameraPreview_X.fCount == 1 && MainForm.cameraPreview_X.leftOrRight == 1)
                {
                    MainForm.axisFixtureRight.Stop();
                    break;
                }
                System.Threading.Thread.Sleep(100);
            }
            System.Threading.Thread.Sleep(1000);
            double fiberPos = MainForm.manualPara.CountPhysicalSize(MainForm.cameraPreview_X.fiberRight[0]);
            // Target is +200: fiberPos 150 gives (200 - 150) / 1000 = 0.05.
            double distance = (200 - fiberPos) / 1000;
            // The move is started but not waited for.
            MainForm.axisFixtureRight.PointMove(distance, MainForm.axisFixtureRight.MaxVel);
        }
    }
}
