/*
 * Waits one second and does nothing else.
 */
namespace 三电极熔接系统
{
    /// <summary>
    /// 拉力计清零
    /// </summary>
    public class TensionZero : WeldCommand
    {
        public TensionZero()
        {
            CommandName = "拉力清零";
        }

        public override void Excute()
        {
            System.Threading.Thread.Sleep(1000);
        }
    }
}
