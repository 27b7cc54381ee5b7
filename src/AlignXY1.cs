namespace 三电极熔接系统
{
    public class AlignXY1:WeldCommand
    {
        public AlignXY1()
        {
            CommandName = "XYθ 对齐";
        }
        /// <summary>
        /// Same as AlignXY with the XYθ routines. It waits for X1 and Y1 of both sides, and for X
        /// and Y, which the routines also move when alignMode is not 0.
        /// </summary>
        public override void Excute()
        {
            System.Threading.Thread.Sleep(500);
            MainForm.LeftAlignXY1(500);
            MainForm.RightAlignXY1(500);
            while (true)
            {
                if (MainForm.fixtureRight_Y1.MoveStatus == false && MainForm.fixtureRight_X1.MoveStatus == false
                    && MainForm.fixtureLeft_Y1.MoveStatus == false && MainForm.fixtureLeft_X1.MoveStatus == false
                    && MainForm.fixtureRight_Y.MoveStatus == false && MainForm.fixtureRight_X.MoveStatus == false
                    && MainForm.fixtureLeft_Y.MoveStatus == false && MainForm.fixtureLeft_X.MoveStatus == false)
                {
                    break;
                }
                System.Threading.Thread.Sleep(500);
            }
        }
    }
}
