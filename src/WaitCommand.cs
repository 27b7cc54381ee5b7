/*
 * Waits WaitTime seconds and shows a countdown in MainForm.spliceMessage. It counts down in
 * one-second steps and then waits for the fractional remainder.
 */
namespace 三电极熔接系统
{
    /// <summary>
    /// 倒计时等待
    /// </summary>
    public class WaitCommand : WeldCommand
    {
        /// <summary>
        /// 倒计时等待的时间
        /// </summary>
        public double WaitTime { get; set; }

        public WaitCommand()
        {
            CommandName = "等待";
        }

        public override void Excute()
        {
            int TimeCount = (int)WaitTime;
            double TimeDecimal = WaitTime-TimeCount;
            MainForm.spliceMessage += "等待倒计时：" ;
            // The snapshot includes the label, so each update replaces only the number after it
            // instead of appending again.
            string strMess = MainForm.spliceMessage;
            for (int i = 0; i < TimeCount; i++)
            {
                // Shows the time left before each second. For example, WaitTime 2.5 shows 2.5 and
                // then 1.5.
                MainForm.spliceMessage = string.Format("{0}{1}", strMess, WaitTime - i);
                System.Threading.Thread.Sleep(1000);
            }
            // With WaitTime 2.5 this shows 0.5 followed by a line break, sleeps 500 ms and then
            // shows 0.
            MainForm.spliceMessage = string.Format("{0}{1}\r\n", strMess, TimeDecimal);
            System.Threading.Thread.Sleep((int)(TimeDecimal*1000));
            MainForm.spliceMessage = strMess +"0\r\n";

        }
    }
}
