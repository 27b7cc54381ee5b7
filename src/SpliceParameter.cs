using System.Collections.Generic;

namespace 三电极熔接系统
{
    /// <summary>
    /// 制弧参数: one splice program. Powers in W, times in s, distances in µm, speeds in µm/s.
    /// </summary>
    public class SpliceParameter
    {
        public string SpliceProgramName { get; set; } = "默认程序";
        public double PrefusePower { get; set; } = 20;                         //预熔功率
        public double PrefuseTime { get; set; } = 0.5;                         //预熔时间
        public double PushPower { get; set; } = 30;                            //推进功率
        public double PushDist { get; set; } = 15;                             //推进距离
        public double PushVel { get; set; } = 50;                              //推进速度
        public double FusePower { get; set; } = 30;                            //熔接功率
        public double FuseTime { get; set; } = 2;                              //熔接时间
        public double PullPower { get; set; } = 25;                            //回拉功率
        public double PullDist { get; set; } = 4;                              //回拉距离
        public double PullVel { get; set; } = 20;                              //回拉速度
        public double PreGap { get; set; } = 15;                               //预熔间距
        public double PreGapVel { get; set; } = 100;
        public double FuseGap { get; set; } = 10;                              //熔接间距
        public double FuseGapVel { get; set; } = 50;
    }

    /// <summary>
    /// All splice programs and the index of the chosen one, kept as XML in
    /// MainForm.spliceParameterPath. The list starts empty because XmlSerializer appends to it.
    /// </summary>
    public class SpliceProgram_List
    {
        public List<SpliceParameter> SpliceParameter_List { get; set; } = new List<SpliceParameter>();
        public int index = 0;
    }
}
