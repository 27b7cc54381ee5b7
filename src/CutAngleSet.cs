/*
 * Only holds the AngleOffset flag and the AngleLimit threshold; its Excute does nothing.
 */
namespace 三电极熔接系统
{
    /// <summary>
    /// 光纤切割角补偿
    /// </summary>
    public class CutAngleSet : WeldCommand
    {
        public CutAngleSet()
        {
            CommandName = "切割角补偿";
        }

        public override void Excute()
        {
        }

        //角度补偿使用判断
        public bool AngleOffset { get; set; }

        //光纤切割角度阈值
        public double AngleLimit { get; set; }
    }
}
