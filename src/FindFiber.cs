/*
 * Brings both fibers into the X camera view and then places the left fiber at -200 and the right
 * one at +200, using the image positions in leftPos_X and rightPos_X. It only starts when both
 * fixture axes report MoveStatus false; otherwise it shows a message box. The branch taken depends
 * on how many fibers the X preview already counts: 0 jogs both fixtures, 1 jogs the side still
 * missing and 2 moves nothing. The search loops have no timeout.
 */
namespace 三电极熔接系统
{
    /// <summary>
    /// 寻找双光纤
    /// </summary>
    public class FindFiber : WeldCommand
    {
        public FindFiber()
        {
            CommandName = "寻找双光纤";
        }
        public override void Excute()
        {
            // Each flag is set once its side's fiber has been seen alone, and it is never cleared.
            // Both can therefore become true from separate sightings, even though fCount is 1 each
            // time.
            bool findleft = false,findright = false;//定义找到的标志位
            //如果左右夹持平台走到位，可以移动找光路
            if (MainForm.axisFixtureLeft.MoveStatus==false&& MainForm.axisFixtureRight.MoveStatus==false)
            {
                switch (MainForm.cameraPreview_X.fCount)
                {
                    case 0: //先取出两根光纤，向左移动
                        // Both fixtures jog in direction -1 at FindFiberVel until the loop below
                        // stops them.
                        MainForm.axisFixtureLeft.JogMove(-1, MainForm.motorParameter.FindFiberVel);
                        MainForm.axisFixtureRight.JogMove(-1, MainForm.motorParameter.FindFiberVel);
                        while (true)
                        {
                            // A single fiber stops only the axis on its own side; the other one
                            // keeps jogging.
                            if (MainForm.cameraPreview_X.fCount == 1)
                            {
                                if (MainForm.cameraPreview_X.leftOrRight == 0) //找到左边夹头的光纤，停止移动
                                {
                                    if (MainForm.axisFixtureLeft.MoveStatus)
                                    {
                                        MainForm.axisFixtureLeft.Stop();
                                    }
                                    findleft = true;
                                }
                                if (MainForm.cameraPreview_X.leftOrRight == 1) //找到右边夹头的光纤，停止移动
                                {
                                    if (MainForm.axisFixtureRight.MoveStatus)
                                    {
                                        MainForm.axisFixtureRight.Stop();
                                    }
                                    findright = true;
                                }
                            }
                            // Two fibers at once stop both axes and end the search.
                            if (MainForm.cameraPreview_X.fCount == 2)
                            {
                                MainForm.axisFixtureLeft.Stop();
                                MainForm.axisFixtureRight.Stop();
                                break;
                            }
                            //至少找到一根（因为可能一次走的距离太多，pos置位问题不能判断为等于1）
                            if (findleft & findright)
                            {
                                MainForm.axisFixtureLeft.Stop();
                                MainForm.axisFixtureRight.Stop();
                                int otherSpeed = 500;//另一根光纤移动最慢速度
                                // The one-second pause comes after stopping, before the fiber's
                                // position is read.
                                System.Threading.Thread.Sleep(1000);
                                // leftOrRight at this moment decides which fiber is positioned at
                                // once; the other side jogs at 500 until both show.
                                if (MainForm.cameraPreview_X.leftOrRight == 0)
                                {
                                    //左边光纤已经找到了，从左边光纤图像位置估算光纤绝对位置，加上常数与200的差即为相对运动位置
                                    double standFiber= -200;
                                    double firstFiberPostion = MainForm.leftPos_X[0];
                                    // leftPos -150 gives +50 µm, moved at speed 0, that is MaxVel.
                                    double distancefirst = 0 - (standFiber - firstFiberPostion);
                                    MainForm.axisFixtureLeft.PointMove(distancefirst, 0);
                                    MainForm.axisFixtureRight.JogMove(-1, otherSpeed);
                                }
                                else
                                {
                                    //右边光纤已经找到了，从右边光纤图像位置估算光纤绝对位置，加上常数与200的差即为相对运动位置
                                    double standFiber= 200;
                                    double firstFiberPostion = MainForm.rightPos_X[0];
                                    // For example, rightPos_X[0] 150 gives 200 - 150 = 50.
                                    double distancefirst =  standFiber - firstFiberPostion;
                                    MainForm.axisFixtureRight.PointMove(distancefirst, 0);
                                    MainForm.axisFixtureLeft.JogMove(-1, otherSpeed);
                                }
                                
                                // After this wait breaks, the outer loop sleeps 50 ms and checks
                                // fCount again. While it is still 2, that check stops both axes
                                // and leaves the search.
                                while (true)//等待另一根光纤找到
                                {
                                    if (MainForm.cameraPreview_X.fCount == 2)
                                    {
                                        MainForm.axisFixtureLeft.Stop();
                                        MainForm.axisFixtureRight.Stop();
                                        break;
                                    }
                                    System.Threading.Thread.Sleep(100);
                                }
                            }
                            System.Threading.Thread.Sleep(50);
                        }
                        break;
                    // Jogs only the fixture whose fiber is not in view. It waits, polling every
                    // 100 ms, until the preview counts two fibers.
                    case 1: //找到一根，又开始一根一根去找
                        //根据先找到的光纤在左视野还是右视野将夹头反向移动
                        if (MainForm.cameraPreview_X.leftOrRight == 0)
                        {
                            MainForm.axisFixtureRight.JogMove(-1, MainForm.motorParameter.FindFiberVel);
                        }
                        else
                        {
                            MainForm.axisFixtureLeft.JogMove(-1, MainForm.motorParameter.FindFiberVel);
                        }
                        while (true)
                        {
                            if (MainForm.cameraPreview_X.fCount == 2)
                            {
                                MainForm.axisFixtureLeft.Stop();
                                MainForm.axisFixtureRight.Stop();
                                break;
                            }
                            System.Threading.Thread.Sleep(100);
                        }
                        break;
                    case 2:
                        // Both fibers are already visible, so nothing is jogged. An fCount other
                        // than 0, 1 or 2 also moves nothing here.
                        break;
                }
                // The pause lets the image positions settle before they are read for the final
                // moves.
                System.Threading.Thread.Sleep(1000);
                //双光纤找到，拔高光纤，主要是消除机械间隙
                double leftFiber = MainForm.leftPos_X[0];
                double rightFiber = MainForm.rightPos_X[0];
                //左侧夹具移动
                double distance_L = 0 - (-200 - leftFiber);// 光纤被切割时位置如果在-200，则夹具无需移动
                //右侧夹具移动
                double distance_R = 200 - rightFiber;// 光纤被切割时位置如果在200，则夹具无需移动
                // Speed 0 is passed for both moves, and nothing waits for them to finish. For
                // example, leftFiber -250 gives distance_L 0 - (-200 + 250) = -50, and rightFiber
                // 230 gives distance_R -30.
                MainForm.axisFixtureRight.PointMove(distance_R, 0);
                MainForm.axisFixtureLeft.PointMove(distance_L, 0);
            }
            else //如果左右夹持平台未走到位，直接弹消息框
            {
                // The box is modal, so this command does not return until the operator closes it.
                System.Windows.Forms.MessageBox.Show("当前电机正在运动中，请等待电机停止再进行下一步！\r\n");
            }
        }
    }
}
