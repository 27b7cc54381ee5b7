/*
 * Moves both fixtures to absolute target positions along Z, X and Y in one command. Excute reads
 * each fixture's current position from MainForm's shared arrays and turns each target into a
 * relative move. The Z axes run at a temporary speed of 50, and the X/Y axes run at
 * MainForm.maxVel_card9016. All six axes are started before any is checked. The method then polls
 * until every axis has stopped, restores the saved Z speeds and returns.
 */
using System;

namespace 三电极熔接系统
{
    /// <summary>
    /// 双到点位
    /// </summary>
    public class DoublePosition:WeldCommand
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DoublePosition()
        {
            this.CommandName = "双到位";
        }

        /// <summary>
        /// 左夹具设定Z轴位置(相对原点)
        /// </summary>
        public double LeftPositionZ
        {
            // Absolute target; Excute subtracts the current reading from it to get a relative
            // move, and the other five targets are handled the same way.
            get;
            set;
        }

        /// <summary>
        /// 左夹具设定X轴位置(相对原点)
        /// </summary>
        public double LeftPositionX
        {
            get;
            set;
        }

        /// <summary>
        /// 左夹具设定Y轴位置(相对原点)
        /// </summary>
        public double LeftPositionY
        {
            get;
            set;
        }

        

        /// <summary>
        /// 右夹具设定Z轴位置(相对原点)
        /// </summary>
        public double RightPositionZ
        {
            get;
            set;
        }

        /// <summary>
        /// 右夹具设定X轴位置(相对原点)
        /// </summary>
        public double RightPositionX
        {
            get;
            set;
        }

        /// <summary>
        /// 右夹具设定Y轴位置(相对原点)
        /// </summary>
        public double RightPositionY
        {
            get;
            set;
        }


        /// <summary>
        /// 执行函数，左夹具XZ轴绝对坐标，右夹具XZ轴绝对坐标，执行到左右夹具到位置
        /// </summary>
        public override void Excute()
        {
            // Half-second pause before sampling positions, so the deltas come from readings taken
            // after it.
            System.Threading.Thread.Sleep(500);

            //左夹具当前位置
            double[] leftPosZ = new double[2];
            double[] leftPosX = new double[2];
            double[] leftPosY = new double[2];
            // Z comes from element 0 of leftPos_X and X from element 1; Y comes from element 1 of
            // leftPos_Y. The other array slots stay 0 and are never read.
            leftPosZ[0] = MainForm.leftPos_X[0];
            leftPosX[0] = MainForm.leftPos_X[1];
            leftPosY[1] = MainForm.leftPos_Y[1];
            // Z gets a relative move: target − current, sign flipped for the left fixture only.
            // E.g. target 1500, current 500 gives −1000 here but +1000 on the right.
            double deltLeftPositionZ = -(LeftPositionZ - leftPosZ[0]);
            // Convert.ToInt32 rounds to nearest with ties to even, so a delta of 2.5 becomes 2 and
            // 3.5 becomes 4.
            int deltLeftPositionX = Convert.ToInt32(LeftPositionX - leftPosX[0]);
            // Left Y uses current minus target, opposite to right Y: with current 10 and target 4,
            // left moves +6 where right would move −6.
            int deltLeftPositionY = Convert.ToInt32(leftPosY[1] - LeftPositionY);


            //右夹具当前位置
            double[] RightPosZ = new double[2];
            double[] RightPosX = new double[2];
            double[] RightPosY = new double[2];
            RightPosZ[0] = MainForm.rightPos_X[0];
            RightPosX[0] = MainForm.rightPos_X[1];
            RightPosY[1] = MainForm.rightPos_Y[1];
            // Unlike the left Z, the right Z delta keeps its sign: target minus current.
            double deltRightPositionZ = RightPositionZ - RightPosZ[0];
            int deltRightPositionX = Convert.ToInt32(RightPositionX - RightPosX[0]);
            int deltRightPositionY = Convert.ToInt32(RightPositionY - RightPosY[1]);

            //暂存夹具Z轴速度
            double maxVel = MainForm.axisFixtureLeft.MaxVel;
            double maxVelRight = MainForm.axisFixtureRight.MaxVel;
            int spd = 50;

            //设置左夹具速度
            MainForm.axisFixtureLeft.MaxVel = spd;
            //左夹具Z轴移动，X轴移动，Y轴移动
            MainForm.axisFixtureLeft.PointMove(deltLeftPositionZ, MainForm.axisFixtureLeft.MaxVel);
            // X and Y moves use the shared card speed, not the temporary Z speed of 50.
            MainForm.fixtureLeft_X.PointMove(deltLeftPositionX, MainForm.maxVel_card9016);
            MainForm.fixtureLeft_Y.PointMove(deltLeftPositionY, MainForm.maxVel_card9016);

            //设置右夹具速度
            MainForm.axisFixtureRight.MaxVel = spd;
            //右夹具Z轴移动，X轴移动，Y轴移动
            MainForm.axisFixtureRight.PointMove(deltRightPositionZ, MainForm.axisFixtureRight.MaxVel);
            MainForm.fixtureRight_X.PointMove(deltRightPositionX, MainForm.maxVel_card9016);
            MainForm.fixtureRight_Y.PointMove(deltRightPositionY, MainForm.maxVel_card9016);


            // Checks every 500 ms and has no time limit. It exits only once all six MoveStatus
            // flags read false, so a flag that stays true keeps the caller here.
            while (true)
            {
                if ((!MainForm.axisFixtureLeft.MoveStatus) && (!MainForm.axisFixtureRight.MoveStatus) && (!MainForm.fixtureRight_Y.MoveStatus)
                        && (!MainForm.fixtureRight_X.MoveStatus)
                        && (!MainForm.fixtureLeft_Y.MoveStatus) && (!MainForm.fixtureLeft_X.MoveStatus))
                {
                    // Speeds are restored only on this exit path, after all axes have stopped.
                    MainForm.axisFixtureLeft.MaxVel = maxVel;
                    MainForm.axisFixtureRight.MaxVel = maxVelRight;
                    return;
                }
                else
                {
                    System.Threading.Thread.Sleep(500);
                }
            }
        }



    }
}
