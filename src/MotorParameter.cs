namespace 三电极熔接系统
{
    /// <summary>
    /// 运动参数: speeds in µm/s, distances in µm, scales in pulses per µm. Kept as XML in
    /// MainForm.motorParameterPath.
    /// </summary>
    public class MotorParameter
    {
        //夹具Z轴
        public double MaxVel_Z { get; set; } = 2000;
        public double DistToPos_Z { get; set; } = 10;
        public double MaxSpaceVel { get; set; } = 2000;                        //回到最大间距速度
        public double FindFiberVel { get; set; } = 500;                        //寻找光纤速度

        //夹具X/Y/X1/Y1轴（运动控制卡9016）
        public double MaxVel_9016 { get; set; } = 500;
        public double FineVel { get; set; } = 50;                              //精细对齐速度
        public double PulsePerRev_9016 { get; set; } = 2000;                   //每转脉冲数
        public double Lead_XY { get; set; } = 200;                             //X/Y丝杆导程
        public double Lead_XY1 { get; set; } = 400;                            //X1/Y1丝杆导程

        //加热台Z轴
        public double MaxVel_Heater { get; set; } = 2000;
        public double DistToPos_Heater_Z { get; set; } = 10;
        public double ResetPos_Heater { get; set; } = 3000;                    //复位位置
        public double HeatPos { get; set; } = 5000;                            //放电位置

        /* X/Y轴每微米脉冲数
        * 参数  无
        * 返回  脉冲数/µm
        */
        public double DistToPos()
        {
            return PulsePerRev_9016 / Lead_XY;
        }

        /* X1/Y1轴每微米脉冲数
        * 参数  无
        * 返回  脉冲数/µm
        */
        public double DistToPos_XY1()
        {
            return PulsePerRev_9016 / Lead_XY1;
        }
    }
}
