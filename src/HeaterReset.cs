/*
 * Resets the heater Z axis in four steps. It jogs negative at MaxVel until the axis stops, then
 * jogs positive at a tenth of that speed until NegativeStatus clears. Next it moves by
 * HeaterResetPos and waits, and only then calls ClearPos. Each wait has no timeout.
 */
namespace 三电极熔接系统
{
    //加热电极复位
    public class HeaterReset : WeldCommand
    {
        public double HeaterResetPos { get; set; }

        public double MaxVel { get; set; }

        public HeaterReset()
        {
            CommandName = "电极复位";
        }
        public override void Excute()
        {
                MainForm.axisHeater_Z.JogMove(-1, MaxVel);
                // Gives the jog a second to start before MoveStatus is polled.
                System.Threading.Thread.Sleep(1000);
                while (true)
                {
                    if (MainForm.axisHeater_Z.MoveStatus == false)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(100);
                }
                // The slow return speed is MaxVel / 10; for example, MaxVel 20 gives 2.
                MainForm.axisHeater_Z.JogMove(1, MaxVel / 10);
                while (true)
                {
                    // The axis is stopped as soon as NegativeStatus reads false, checking every 50
                    // ms.
                    if (MainForm.axisHeater_Z.NegativeStatus == false)
                    {
                        MainForm.axisHeater_Z.Stop();
                        System.Threading.Thread.Sleep(100);
                        break;
                    }
                    System.Threading.Thread.Sleep(50);
                }
                MainForm.axisHeater_Z.PointMove(HeaterResetPos, MaxVel);
                System.Threading.Thread.Sleep(500);
                while (true)
                {
                    if (MainForm.axisHeater_Z.MoveStatus == false)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(100);
                }
                // ClearPos runs only after the HeaterResetPos move has stopped.
                MainForm.axisHeater_Z.ClearPos();
            
        }
    }
}
