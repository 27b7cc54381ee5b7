/*
 * Ramps the heater power in steps from its current HeatPower to LaserPower over NeedTime seconds,
 * sending one new value to heater.Open every 0.1 s.
 */
using System;

namespace 三电极熔接系统
{
    /// <summary>
    /// 光纤退火，将当前功率逐渐下降到退火指定功率
    /// </summary>
    public class PowerDown : WeldCommand
    {
        //下降功率
        public double LaserPower { get; set; }

        /// <summary>
        /// 下降需要的时间
        /// </summary>
        public double NeedTime { get; set; }

        public PowerDown()
        {
            CommandName = "退火";
        }

        public override void Excute()
        {
            double perTime = 0.1;//每隔0.1s更新设定值
            double nowPower = MainForm.heater.HeatPower;
            // Convert.ToInt32 rounds to the nearest whole number, so NeedTime 0.33 gives 3 steps.
            int count = Convert.ToInt32(NeedTime / perTime);//循环次数
            // The step uses the unrounded step count. For example, HeatPower 10, LaserPower 4 and
            // NeedTime 2 give 20 steps of -0.3, ending at 4. NeedTime 0 gives 0 steps, so the step
            // size is never used.
            double stepPower = (LaserPower - nowPower) / (NeedTime / perTime);//每步增加的功率
                for (double i = 0; i < count; i++)
                {
                    System.Threading.Thread.Sleep(Convert.ToInt32(perTime * 1000));
                    nowPower = nowPower + stepPower;
                    MainForm.heater.Open(nowPower);
                }
        }
    }
}
