/*
 * Holds PartitionText only; its Excute does nothing.
 */
namespace 三电极熔接系统
{
    /// <summary>
    /// 分割线操作
    /// </summary>
    public class PartitionLine : WeldCommand
    {
        public PartitionLine()
        {
            CommandName = "分割线";
        }

        public string PartitionText { get; set; }

        public override void Excute()
        {

        }
    }
}
