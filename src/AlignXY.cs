namespace 三电极熔接系统
{
    /// <summary>
    /// 执行双光纤xy对齐
    /// </summary>
    public class AlignXY : WeldCommand
    {
        public AlignXY()
        {
            CommandName = "XY 对齐";
        }
        /// <summary>
        /// Starts left and right XY alignment, then waits for the X and Y axes of both sides to stop.
        /// </summary>
        public override void Excute()
        {
            System.Threading.Thread.Sleep(500);
            MainForm.LeftAlignXY(500);
            MainForm.RightAlignXY(500);
            while (true)
            {
                if (MainForm.fixtureRight_Y.MoveStatus == false && MainForm.fixtureRight_X.MoveStatus == false
                    && MainForm.fixtureLeft_Y.MoveStatus == false && MainForm.fixtureLeft_X.MoveStatus == false)
                {
                    break;
                }
                System.Threading.Thread.Sleep(500);
            }
        }
    }
}
