/*
 * Defines the steps of a weld sequence as serializable command objects. Each command carries its
 * settings as public properties and a display name set in its constructor. Excute drives the
 * motion axes held as static members of MainForm. The XmlInclude list lets XmlSerializer write and
 * read commands typed as WeldCommand while keeping the concrete subclass, so a new subclass must
 * be listed there to round-trip through the base type. Each Excute shown here blocks its thread,
 * polling MoveStatus until the moves it started have finished.
 */
using System;
using System.Xml.Serialization;
using System.Threading;
namespace 三电极熔接系统
{
    /// <summary>
    /// 熔接焊机通过继承类来操作流程，大体操作有光纤夹具的move和laser的on/off
    /// </summary>
    /// 
    [XmlInclude(typeof(AdvanceLeft))]
    [XmlInclude(typeof(AdvanceRight))]
    [XmlInclude(typeof(AdvanceDouble))]
    [XmlInclude(typeof(LeftFiberPosition))]
    [XmlInclude(typeof(RightFiberPosition))]
    [XmlInclude(typeof(DoublePosition))]
    [XmlInclude(typeof(FindFiberLeft))]
    [XmlInclude(typeof(FindFiberRight))]
    [XmlInclude(typeof(FindFiber))]
    [XmlInclude(typeof(SetSpace))]
    [XmlInclude(typeof(HeatPos))]
    [XmlInclude(typeof(HeaterReset))]
    [XmlInclude(typeof(OpenLaser))]
    [XmlInclude(typeof(CloseLaser))]
    [XmlInclude(typeof(ChangeLaser))]
    [XmlInclude(typeof(PowerDown))]
    [XmlInclude(typeof(WaitCommand))]
    [XmlInclude(typeof(Align))]
    [XmlInclude(typeof(AlignXY))]
    [XmlInclude(typeof(AlignXY1))]
    [XmlInclude(typeof(ToLeftAlign))]
    [XmlInclude(typeof(ToLeftAlignXY))]
    [XmlInclude(typeof(ToLeftAlignXY1))]
    [XmlInclude(typeof(PartitionLine))]
    [XmlInclude(typeof(OpenLed))]
    [XmlInclude(typeof(CloseLed))]
    [XmlInclude(typeof(CutAngleSet))]
    [XmlInclude(typeof(TensionZero))]
    [XmlInclude(typeof(SaveImage))]
    public abstract class WeldCommand
    {
        /// <summary>
        /// Each subclass constructor sets this to its display label, and it is serialized along
        /// with the settings.
        /// </summary>
        public string CommandName { get; set; }

        public string CommandText { get; set; }

        /// <summary>
        /// The implementations shown return only after the axes they start report that they have
        /// stopped moving.
        /// </summary>
        public abstract void Excute();
    }


    ///夹具左
    /// <summary>
    /// /////////////////////////////////推进//////////////////////////////////////
    /// </summary>
    public class AdvanceLeft : WeldCommand
    {
        public double MoveDist { get; set; }
        public double MoveSpeed { get; set; }
        public bool TensionSwitch { get; set; }
        public double TensionLimit { get; set; }
        public AdvanceLeft()
        {
            CommandName = "左推进";
        }
        public override void Excute()
        {
            // Any move already in progress is halted before the new target is sent.
            MainForm.axisFixtureLeft.Stop();
            // The left fixture advances in the negative direction, so a MoveDist of 200 is sent as
            // -200.
            double posi_Z = (-1) * MoveDist;
            MainForm.axisFixtureLeft.PointMove(posi_Z, MoveSpeed);

            // There is no timeout here: the loop ends only once the axis reports it is not moving,
            // checking every 100 ms.
            while (true)
            {
                if (!MainForm.axisFixtureLeft.MoveStatus)
                {
                    break;
                }
                Thread.Sleep(100);
            }

        }
    }
    ///夹具右
    public class AdvanceRight : WeldCommand
    {
        public double MoveDist { get; set; }
        public double MoveSpeed { get; set; }
        public bool TensionSwitch { get; set; }
        public double TensionLimit { get; set; }
        public AdvanceRight()
        {
            CommandName = "右推进";
        }

        public override void Excute()
        {
            MainForm.axisFixtureRight.Stop();
            // The right fixture advances in the positive direction, so MoveDist is sent unchanged.
            MainForm.axisFixtureRight.PointMove(MoveDist, MoveSpeed);

            while (true)
            {
                if (!MainForm.axisFixtureRight.MoveStatus)
                {
                    break;
                }
                Thread.Sleep(100);
            }
        }
    }
    ///夹具左右
    public class AdvanceDouble : WeldCommand
    {
        public double LeftMoveDist { get; set; }
        public double LeftMoveSpeed { get; set; }
        public double RightMoveDist { get; set; }
        public double RightMoveSpeed { get; set; }
        public bool TensionSwitch { get; set; }
        public double TensionLimit { get; set; }
        public AdvanceDouble()
        {
            CommandName = "双推进";
        }
        public override void Excute()
        {
            // Both moves start before any waiting, so the two fixtures travel together; for
            // example, LeftMoveDist 200 and RightMoveDist 150 send -200 and 150.
            MainForm.axisFixtureLeft.Stop();
            MainForm.axisFixtureRight.Stop();
            double posi_LZ = (-1) * LeftMoveDist;
            MainForm.axisFixtureLeft.PointMove(posi_LZ, LeftMoveSpeed);
            double posi_RZ = RightMoveDist;
            MainForm.axisFixtureRight.PointMove(posi_RZ, RightMoveSpeed);
            while (true)
            {
                // Waits until both axes are idle, however long the slower one takes.
                if (MainForm.axisFixtureLeft.MoveStatus == false && MainForm.axisFixtureRight.MoveStatus == false)
                {
                    break;
                }
                System.Threading.Thread.Sleep(100);
            }
        }
    }
    /// <summary>
    /// //////////////////////////////光纤到位///////////////////////////////
    /// </summary>
    public class LeftFiberPosition : WeldCommand
    {
        public double PositionZ { get; set; }
        public double PositionX { get; set; }
        public double PositionY { get; set; }
        public LeftFiberPosition()
        {
            CommandName = "左光纤到位";
        }
        public override void Excute()
        {
            Thread.Sleep(500);
            // The reference positions are copied into locals, so the offsets below use the values
            // present at the start of this step.
            double[] standardX = new double[2];
            standardX[0] = MainForm.leftPos_X[0];
            standardX[1] = MainForm.leftPos_X[1];
            double[] standardY = new double[2];
            standardY[0] = MainForm.leftPos_Y[0];
            standardY[1] = MainForm.leftPos_Y[1];
            // Index 0 of leftPos_X is the Z reference and index 1 the X reference, in µm as the
            // axes move. For example, PositionZ 1500 with reference 500 gives -1000.
            double posi_Z = (-1) * (PositionZ - standardX[0]);
            // Offsets are rounded to int. Convert.ToInt32 rounds halves to even and throws
            // OverflowException outside the int range.
            int posi_X = (-1) * Convert.ToInt32(PositionX - standardX[1]);
            // For example, PositionX 120.4 with an X reference of 100 rounds to 20 and is sent as
            // -20, while Y keeps the sign of its offset.
            int posi_Y = Convert.ToInt32(PositionY - standardY[1]);
            // The Z speed limit is saved and lowered to 50 for this move. It is restored only
            // after all three axes have stopped, so the fixture is back at its normal limit when
            // the step returns.
            double maxVel_Z = MainForm.axisFixtureLeft.MaxVel;
            int newMaxVel_Z = 50;
            MainForm.axisFixtureLeft.MaxVel = newMaxVel_Z;
            MainForm.axisFixtureLeft.PointMove(posi_Z, MainForm.axisFixtureLeft.MaxVel);
            // X and Y use the shared card speed limit and start alongside Z, so all three axes
            // move at once.
            MainForm.fixtureLeft_X.PointMove(posi_X, MainForm.maxVel_card9016);
            MainForm.fixtureLeft_Y.PointMove(posi_Y, MainForm.maxVel_card9016);
            while (true)
            {
                if (MainForm.axisFixtureLeft.MoveStatus == false && MainForm.fixtureLeft_Y.MoveStatus == false && MainForm.fixtureLeft_X.MoveStatus == false)
                {
                    MainForm.axisFixtureLeft.MaxVel = maxVel_Z;
                    break;
                }
                System.Threading.Thread.Sleep(200);
            }
        }
    }
    public class RightFiberPosition : WeldCommand
    {
        public double PositionZ { get; set; }
        public double PositionX { get; set; }
        public double PositionY { get; set; }
        public RightFiberPosition()
        {
            CommandName = "右光纤到位";
        }
        public override void Excute()
        {
            Thread.Sleep(500);
            double[] standardX = new double[2];
            standardX[0] = MainForm.rightPos_X[0];
            standardX[1] = MainForm.rightPos_X[1];
            double[] standardY = new double[2];
            standardY[0] = MainForm.rightPos_Y[0];
            standardY[1] = MainForm.rightPos_Y[1];
            // The right fixture's Z sign is the mirror of the left: the same offset with no
            // negation.
            double posi_Z = PositionZ - standardX[0];
            // X is negated exactly as on the left side; only the Z sign differs between the two
            // fixtures.
            int posi_X = (-1) * Convert.ToInt32((PositionX - standardX[1]));
            int posi_Y = Convert.ToInt32((PositionY - standardY[1]));
            double maxVel_Z = MainForm.axisFixtureRight.MaxVel;
            int newMaxVel_Z = 50;
            // Speed handling matches the left side: Z is limited to 50 for this move and restored
            // once all three axes stop, with polling every 500 ms instead of 200 ms.
            MainForm.axisFixtureRight.MaxVel = newMaxVel_Z;
            MainForm.axisFixtureRight.PointMove(posi_Z, MainForm.axisFixtureRight.MaxVel);
            MainForm.fixtureRight_X.PointMove(posi_X, MainForm.maxVel_card9016);
            MainForm.fixtureRight_Y.PointMove(posi_Y, MainForm.maxVel_card9016);
            while (true)
            {
                if (MainForm.axisFixtureRight.MoveStatus == false && MainForm.fixtureRight_Y.MoveStatus == false && MainForm.fixtureRight_X.MoveStatus == false)
                {
                    MainForm.axisFixtureRight.MaxVel = maxVel_Z;
                    break;
                }
                System.Threading.Thread.Sleep(500);
            }
        }
    }
}
