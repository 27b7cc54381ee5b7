/*
 * Starts no move. It waits half a second, then polls every 200 ms until the right X1 and Y1 axes
 * both report that they have stopped.
 */
namespace 三电极熔接系统
{
    public class ToLeftAlignXY1:WeldCommand
    {
        public ToLeftAlignXY1()
        {
            CommandName = "向左 XYθ 对齐";
        }
        public override void Excute()
        {
            System.Threading.Thread.Sleep(500);

            while (true)
            {
                if (MainForm.fixtureRight_Y1.MoveStatus == false && MainForm.fixtureRight_X1.MoveStatus == false)
                {
                    break;
                }
                System.Threading.Thread.Sleep(200);
            }
        }
    }
}
