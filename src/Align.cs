/*
 * Keeps running the XY and then the XYθ alignment routines on both sides until the fiber angles
 * are within ±0.05, then runs five more XY passes. After each routine pair it polls the fixture
 * axes every 500 ms and goes on only once all four report MoveStatus false. The loops have no
 * timeout, so a fiber that never aligns keeps this command running. ToLeftAlign only sets its
 * names, and its Excute does nothing.
 */
namespace 三电极熔接系统
{
    /// <summary>
    /// 执行双光纤自动对齐
    /// </summary>
    public class Align : WeldCommand
    {
        /// <summary>
        /// 从左向右
        /// </summary>
        public Align()
        {
            CommandName = "自动对齐";
            CommandText = "";
        }
        public override void Excute()
        {
            System.Threading.Thread.Sleep(500);
            // The flag keeps its value between passes, but a pass only repeats when it was false,
            // so a pass where no check below matches stays not ready and aligns again.
            bool alignReady = false;
            while (true)//单个夹具对整，判断退出条件
            {
                // When both previews report leftOrRight 0, only the left angles are checked. When
                // both report 1, only the right angles are checked.
                if (MainForm.cameraPreview_X.leftOrRight == 0 && MainForm.cameraPreview_Y.leftOrRight == 0)
                {
                    alignReady = (MainForm.angleLeft_X <= 0.05 && MainForm.angleLeft_X >= -0.05) && (MainForm.angleLeft_Y <= 0.05 && MainForm.angleLeft_Y >= -0.05);
                }
                if (MainForm.cameraPreview_X.leftOrRight == 1 && MainForm.cameraPreview_Y.leftOrRight == 1)
                {
                    alignReady = (MainForm.angleRight_X <= 0.05 && MainForm.angleRight_X >= -0.05) && (MainForm.angleRight_Y <= 0.05 && MainForm.angleRight_Y >= -0.05);
                }
                //双光纤对齐，需要四个角度够小
                if (MainForm.cameraPreview_X.fCount == 2 && MainForm.cameraPreview_Y.fCount == 2)
                {
                    // This check comes last, so when both previews count two fibers it overrides
                    // the single-side result. All four angles must then be inside ±0.05; for
                    // example, angleRight_Y 0.06 sends the loop through another alignment pass.
                    alignReady = (MainForm.angleLeft_X <= 0.05 && MainForm.angleLeft_X >= -0.05) && (MainForm.angleLeft_Y <= 0.05 && MainForm.angleLeft_Y >= -0.05)&& (MainForm.angleRight_X <= 0.05 && MainForm.angleRight_X >= -0.05) && (MainForm.angleRight_Y <= 0.05 && MainForm.angleRight_Y >= -0.05);
                }
                if (alignReady)
                {
                    break;
                }
                //XY 对齐
                MainForm.LeftAlignXY(500);
                MainForm.RightAlignXY(500);
                // Waits for the four X/Y fixture axes to stop, so that the XYθ routines do not
                // start while the XY moves are still running.
                while (true)
                {
                    if (MainForm.fixtureLeft_X.MoveStatus == false && MainForm.fixtureLeft_Y.MoveStatus == false && MainForm.fixtureRight_X.MoveStatus == false && MainForm.fixtureRight_Y.MoveStatus == false)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(500);
                }
                System.Threading.Thread.Sleep(100);
                //XYθ 对齐
                MainForm.LeftAlignXY1(500);
                MainForm.RightAlignXY1(500);
                while (true)
                {
                    if (MainForm.fixtureLeft_X1.MoveStatus == false && MainForm.fixtureLeft_Y1.MoveStatus == false && MainForm.fixtureRight_X1.MoveStatus == false && MainForm.fixtureRight_Y1.MoveStatus == false)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(500);
                }
                System.Threading.Thread.Sleep(100);
            }
            // These passes always run once the loop exits, whatever the angles then are. They use
            // only the XY routines and the X/Y axes, with 200 ms after each pass.
            for (int i = 0; i < 5; i++)//五次操作角度，消除干涉
            {
                MainForm.LeftAlignXY(500);
                MainForm.RightAlignXY(500);
                while (true)
                {
                    if (MainForm.fixtureLeft_X.MoveStatus == false && MainForm.fixtureLeft_Y.MoveStatus == false && MainForm.fixtureRight_X.MoveStatus == false && MainForm.fixtureRight_Y.MoveStatus == false)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(500);
                }
                System.Threading.Thread.Sleep(200);
            }
        }
    }
    /// <summary>
    /// Has a name and empty text, and its Excute has no body.
    /// </summary>
    public class ToLeftAlign : WeldCommand
    {
        /// <summary>
        /// 从右向左
        /// </summary>
        public ToLeftAlign()
        {
            CommandName = "向左 自动对齐";
            CommandText = "";
        }
        public override void Excute()
        {
        }
    }
}
