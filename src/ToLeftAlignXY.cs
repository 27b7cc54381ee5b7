/*
 * Starts no move. It waits one second, then polls every 500 ms until the right X and Y fixture
 * axes both report that they have stopped.
 */
namespace 三电极熔接系统
{
    public class ToLeftAlignXY : WeldCommand
    {
        public ToLeftAlignXY()
        {
            CommandName = "向左 XY 对齐";
        }
        public override void Excute()
        {
            System.Threading.Thread.Sleep(1000);

            while (true)
            {
                if (MainForm.fixtureRight_Y.MoveStatus == false && MainForm.fixtureRight_X.MoveStatus == false)
                {
                    break;
                }
                System.Threading.Thread.Sleep(500);
            }
        }
    }
}
