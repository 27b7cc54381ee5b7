namespace 三电极熔接系统
{
    public class AlignXY1:WeldCommand
    {
        public AlignXY1()
        {
            CommandName = "XYθ 对齐";
        }
        /// <summary>
        /// Same as AlignXY with the XYθ routines. Completion is judged from the right X1 and Y1
        /// axes only.
        /// </summary>
        public override void Excute()
        {
            System.Threading.Thread.Sleep(500);
            MainForm.LeftAlignXY1(500);
            MainForm.RightAlignXY1(500);
            while (true)
            {
                if (MainForm.fixtureRight_Y1.MoveStatus == false && MainForm.fixtureRight_X1.MoveStatus == false)
                {
                    break;
                }
                System.Threading.Thread.Sleep(500);
            }
        }
    }
}
