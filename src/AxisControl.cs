using System;
using System.IO.Ports;

/* 控制板通讯协议 (spControl, 115200)
 * 命令 程序→控制板, 13 字节:
 *   'C' ':' unit(1) op(1) value(int32 大端) speed(int32 大端, 脉冲/秒) ';'
 *   unit 1-11 轴: op 1 相对移动 value 脉冲, 2 移动到 value, 3 向 sign(value) 连续运动, 4 停止, 5 位置清零
 *   unit 0 放电: op 1 以 value/10 W 放电(放电中则改变功率), 2 停止放电, 3 开照明, 4 关照明
 * 状态 控制板→程序, 每 50 ms 一帧, 87 字节: 'L' ':' ... ';'(第 86 字节), 其余字节为 0 除了:
 *   轴数据块 6 字节 = status uint16 大端 (bit0 运动中, bit1 正限位, bit2 负限位) + 位置 int32 大端(脉冲)
 *     2 左X(1), 8 左Y(2), 14 左X1(3), 20 左Y1(4), 28 右X(5), 34 右Y(6), 40 右X1(7), 46 右Y1(8),
 *     54 左Z(9), 60 右Z(10), 66 电极Z(11)
 *   放电数据块 80: status uint16 (bit0 放电中, bit1 照明开) + 功率 uint16 (0.1 W) + 2 个 0 字节
 */
namespace 三电极熔接系统
{
    /// <summary>
    /// One axis of the controller board. Distances and speeds are in the axis's units, pulses =
    /// units × DistToPos, a speed of 0 means MaxVel. MoveStatus is true from a command until a
    /// status frame read 200 ms or more after it says stopped.
    /// </summary>
    public class AxisControl
    {
        private readonly int axisNo;
        private readonly object statusLock = new object();
        private DateTime commandTime = DateTime.MinValue;                       //最近命令时间
        private DateTime clearTime = DateTime.MinValue;                         //最近清零时间

        public double MaxVel { get; set; }                                      //最大速度 单位/秒
        public double DistToPos { get; set; }                                   //脉冲/单位
        public int Position { get; private set; }                               //当前位置 脉冲
        public bool MoveStatus { get; private set; }                            //运动状态
        public bool PositiveStatus { get; private set; }                        //正限位
        public bool NegativeStatus { get; private set; }                        //负限位

        public AxisControl(int axisNo, double maxVel, double distToPos)
        {
            this.axisNo = axisNo;
            MaxVel = maxVel;
            DistToPos = distToPos;
        }

        /* 相对移动
        * 参数 dist-移动距离，speed-速度(0为最大速度)
        */
        public void PointMove(double dist, double speed = 0)
        {
            Send(1, (int)Math.Round(dist * DistToPos), speed, true);
        }

        /* 绝对移动
        * 参数 pos-目标位置，speed-速度(0为最大速度)
        */
        public void PointToMove(double pos, double speed = 0)
        {
            Send(2, (int)Math.Round(pos * DistToPos), speed, true);
        }

        /* 连续运动
        * 参数 dir-方向(负数为负方向，正数为正方向)，speed-速度(0为最大速度)
        */
        public void JogMove(double dir, double speed = 0)
        {
            Send(3, Math.Sign(dir), speed, true);
        }

        //停止
        public void Stop()
        {
            Send(4, 0, 0, false);
        }

        //位置清零
        public void ClearPos()
        {
            if (Send(5, 0, 0, false))
            {
                lock (statusLock)
                {
                    Position = 0;
                    clearTime = DateTime.Now;
                }
            }
        }

        /* 读取状态数据块
        * 参数 data-6字节: status uint16 + 位置 int32, 大端
        */
        public void ReadData(byte[] data)
        {
            int status = (data[0] << 8) | data[1];
            lock (statusLock)
            {
                PositiveStatus = (status & 2) != 0;
                NegativeStatus = (status & 4) != 0;
                // Frames already under way when a command was sent still show the old state.
                if ((DateTime.Now - clearTime).TotalMilliseconds >= 200)
                {
                    Position = (data[2] << 24) | (data[3] << 16) | (data[4] << 8) | data[5];
                }
                if ((DateTime.Now - commandTime).TotalMilliseconds >= 200)
                {
                    MoveStatus = (status & 1) != 0;
                }
            }
        }

        /* 发送命令, 串口未打开时不发送
        * 返回 是否已发送
        */
        private bool Send(byte op, int value, double speed, bool move)
        {
            SerialPort sp = MainForm.mainForm?.spControl;
            if (sp == null || !sp.IsOpen)
            {
                return false;
            }
            int pulseSpeed = (int)Math.Round((speed == 0 ? MaxVel : Math.Abs(speed)) * DistToPos);
            byte[] frame = { (byte)'C', (byte)':', (byte)axisNo, op,
                (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value,
                (byte)(pulseSpeed >> 24), (byte)(pulseSpeed >> 16), (byte)(pulseSpeed >> 8), (byte)pulseSpeed, (byte)';' };
            lock (statusLock)
            {
                if (move)
                {
                    MoveStatus = true;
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
