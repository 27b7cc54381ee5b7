using System;
using System.IO.Ports;

namespace 三电极熔接系统
{
    /// <summary>
    /// The discharge and the LED of the controller board (unit 0 of the link described at the
    /// top of AxisControl.cs). HeatStatus follows Open/Close at once and the status frames from
    /// 200 ms after the command on.
    /// </summary>
    public class Heater
    {
        private readonly object statusLock = new object();
        private DateTime commandTime = DateTime.MinValue;                       //最近命令时间

        public bool HeatStatus { get; private set; }                            //放电状态
        public double HeatPower { get; private set; }                           //最近设定功率 W

        /* 放电(放电中则改变功率)
        * 参数 power-功率 W
        */
        public void Open(double power)
        {
            if (Send(1, (int)Math.Round(power * 10), true))
            {
                HeatPower = power;
            }
        }

        //停止放电
        public void Close()
        {
            Send(2, 0, false);
        }

        //打开照明
        public void OpenLed()
        {
            Send(3, 0, null);
        }

        //关闭照明
        public void CloseLed()
        {
            Send(4, 0, null);
        }

        /* 读取状态数据块
        * 参数 data-6字节: status uint16 + 功率 uint16(0.1 W) + 2字节0, 大端
        */
        public void ReadData(byte[] data)
        {
            int status = (data[0] << 8) | data[1];
            MainForm.heaterNowPower = ((data[2] << 8) | data[3]) / 10.0;
            MainForm.ledStatus = (status & 2) != 0;
            lock (statusLock)
            {
                // Frames already under way when Open/Close was sent still show the old state.
                if ((DateTime.Now - commandTime).TotalMilliseconds >= 200)
                {
                    HeatStatus = (status & 1) != 0;
                }
            }
        }

        /* 发送命令, 串口未打开时不发送
        * 参数 heat-命令后的放电状态, null为不改变
        * 返回 是否已发送
        */
        private bool Send(byte op, int value, bool? heat)
        {
            SerialPort sp = MainForm.mainForm?.spControl;
            if (sp == null || !sp.IsOpen)
            {
                return false;
            }
            byte[] frame = { (byte)'C', (byte)':', 0, op,
                (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value, 0, 0, 0, 0, (byte)';' };
            lock (statusLock)
            {
                if (heat.HasValue)
                {
                    HeatStatus = heat.Value;
                    commandTime = DateTime.Now;
                }
            }
            lock (sp)
            {
                MainForm.SendData(sp, frame);
            }
            return true;
        }
    }
}
