using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace 三电极熔接系统
{
  public partial class MainForm : MetroFramework.Forms.MetroForm
  {
    // 方法定义
    public static void RightAlignXY(double maxVel = 500.0)
    {
      // The whole call is skipped, with nothing queued, while either right X or right Y is still
      // moving. Callers wait for idle before calling again.
      bool flag = !MainForm.fixtureRight_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus;
      if (flag)
      {
        // Only the X-view camera's fiber count and side decide whether both axes move.
        bool flag2 = MainForm.cameraPreview_X.fCount == 2 || MainForm.cameraPreview_X.leftOrRight == 1;
        if (flag2)
        {
          // Convert.ToInt32 rounds half to even (2.5 → 2, 3.5 → 4) and throws OverflowException
          // outside the int range. Each axis is commanded with the negated offset.
          int num = Convert.ToInt32(0.0 - MainForm.rightPos_X[1]);
          int num2 = Convert.ToInt32(0.0 - MainForm.rightPos_Y[1]);
          MainForm.fixtureRight_X.PointMove(num, maxVel);
          MainForm.fixtureRight_Y.PointMove(num2, maxVel);
        }
      }
    }

    /// <summary>
    /// Corrects the left-fiber tilt from the camera angles. It does nothing while X1 or Y1 is
    /// moving.
    /// </summary>
    public static void LeftAlignXY1(double maxVel = 500.0)
    {
      bool flag = !MainForm.fixtureLeft_X1.MoveStatus && !MainForm.fixtureLeft_Y1.MoveStatus;
      if (flag)
      {
        // alignMode 0 corrects the angle with the X1 and Y1 axes only. Any other mode also moves
        // the X and Y fixtures by lengthFiberLeft·tan(angle).
        bool flag2 = MainForm.manualPara.alignMode == 0;
        if (flag2)
        {
          bool flag3 = MainForm.cameraPreview_X.fCount == 2 || MainForm.cameraPreview_X.leftOrRight == 0;
          if (flag3)
          {
            double num = MainForm.cameraPreview_X.angleLeft;
            double num2 = MainForm.cameraPreview_Y.angleLeft;
            double num3 = 0.1;
            bool flag4 = num > num3;
            if (flag4)
            {
              num = num3;
            }
            else
            {
              bool flag5 = num < -num3;
              if (flag5)
              {
                num = -num3;
              }
            }
            bool flag6 = num2 > num3;
            if (flag6)
            {
              num2 = num3;
            }
            else
            {
              bool flag7 = num2 < -num3;
              if (flag7)
              {
                num2 = -num3;
              }
            }
            // The angles are clamped to ±0.1° above, so each move is at most round(69000·tan 0.1°)
            // = round(120.4) = 120 in size.
            double num4 = 69000.0;
            double num5 = 69000.0;
            double num6 = num4 * Math.Tan(num * Math.PI / 180.0);
            double num7 = num5 * Math.Tan(num2 * Math.PI / 180.0);
            int num8 = Convert.ToInt32(num6);
            int num9 = 0 - Convert.ToInt32(num7);
            MainForm.fixtureLeft_X1.PointMove(num8, maxVel);
            MainForm.fixtureLeft_Y1.PointMove(num9, maxVel);
          }
        }
        else
        {
          // Position is scaled by DistToPos before maxPos_left is subtracted, so maxPos_left is in
          // the scaled units. Example: scaled position 20000 and maxPos_left 30000 give
          // lengthFiberLeft = 95000 − 10000 = 85000.
          double position = MainForm.axisFixtureLeft.Position / (double)MainForm.axisFixtureLeft.DistToPos;
          // lengthFiberLeft is a shared static field and is rewritten on every call in this mode.
          MainForm.lengthFiberLeft = 9.5E4 - Math.Abs(position - MainForm.maxPos_left);
          double num10 = MainForm.cameraPreview_X.angleLeft;
          double num11 = MainForm.cameraPreview_Y.angleLeft;
          double num12 = 26500.0;
          double num13 = 69000.0;
          // There is no clamp in this branch. X1 uses 26500·sin and the fixture axes use
          // lengthFiberLeft·tan. Example: 0.05° with a length of 85000 gives X1 round(23.1) = 23
          // and X round(74.2) = 74.
          double num14 = num12 * Math.Sin(num10 * Math.PI / 180.0);
          double num15 = num13 * Math.Tan(num11 * Math.PI / 180.0);
          double num16 = MainForm.lengthFiberLeft * Math.Tan(num10 * Math.PI / 180.0);
          double num17 = MainForm.lengthFiberLeft * Math.Tan(num11 * Math.PI / 180.0);
          int num18 = Convert.ToInt32(num14);
          int num19 = 0 - Convert.ToInt32(num15);
          int num20 = Convert.ToInt32(num16);
          int num21 = 0 - Convert.ToInt32(num17);
          MainForm.fixtureLeft_X1.PointMove(num18, maxVel);
          MainForm.fixtureLeft_Y1.PointMove(num19, maxVel);
          MainForm.fixtureLeft_X.PointMove(num20, MainForm.maxVel_card9016);
          MainForm.fixtureLeft_Y.PointMove(num21, MainForm.maxVel_card9016);
        }
      }
    }

    /// <summary>
    /// Right-side counterpart of LeftAlignXY1, with the same busy check and mode split.
    /// </summary>
    public static void RightAlignXY1(double maxVel = 500.0)
    {
      bool flag = !MainForm.fixtureRight_X1.MoveStatus && !MainForm.fixtureRight_Y1.MoveStatus;
      if (flag)
      {
        bool flag2 = MainForm.manualPara.alignMode == 0;
        if (flag2)
        {
          bool flag3 = MainForm.cameraPreview_X.fCount == 2 || MainForm.cameraPreview_X.leftOrRight == 1;
          if (flag3)
          {
            double num = MainForm.cameraPreview_X.angleRight;
            double num2 = MainForm.cameraPreview_Y.angleRight;
            double num3 = 0.1;
            bool flag4 = num > num3;
            if (flag4)
            {
              num = num3;
            }
            else
            {
              bool flag5 = num < -num3;
              if (flag5)
              {
                num = -num3;
              }
            }
            bool flag6 = num2 > num3;
            if (flag6)
            {
              num2 = num3;
            }
            else
            {
              bool flag7 = num2 < -num3;
              if (flag7)
              {
                num2 = -num3;
              }
            }
            // The same ±0.1° clamp applies, but X uses 26500·sin: at 0.1° that is round(46.25) =
            // 46, negated below. Y is at most 120, also negated.
            double num4 = 26500.0;
            double num5 = 69000.0;
            double num6 = num4 * Math.Sin(num * Math.PI / 180.0);
            double num7 = num5 * Math.Tan(num2 * Math.PI / 180.0);
            int num8 = 0 - Convert.ToInt32(num6);
            int num9 = 0 - Convert.ToInt32(num7);
            MainForm.fixtureRight_X1.PointMove(num8, maxVel);
            MainForm.fixtureRight_Y1.PointMove(num9, maxVel);
          }
        }
        else
        {
          double position = MainForm.axisFixtureRight.Position;
          // Unlike the left side, the raw position difference is divided by DistToPos_Z here. So
          // maxPos_right is in the same units as axisFixtureRight.Position. Example: Position
          // 400000, maxPos_right 200000 and DistToPos_Z 10 give 95000 − 20000 = 75000.
          MainForm.lengthFiberRight = 9.5E4 - Math.Abs(position - MainForm.maxPos_right) / MainForm.motorParameter.DistToPos_Z;
          double num10 = MainForm.cameraPreview_X.angleRight;
          double num11 = MainForm.cameraPreview_Y.angleRight;
          double num12 = 26500.0;
          double num13 = 69000.0;
          double num14 = num12 * Math.Sin(num10 * Math.PI / 180.0);
          double num15 = num13 * Math.Tan(num11 * Math.PI / 180.0);
          double num16 = MainForm.lengthFiberRight * Math.Tan(num10 * Math.PI / 180.0);
          double num17 = MainForm.lengthFiberRight * Math.Tan(num11 * Math.PI / 180.0);
          int num18 = 0 - Convert.ToInt32(num14);
          int num19 = 0 - Convert.ToInt32(num15);
          int num20 = 0 - Convert.ToInt32(num16);
          int num21 = Convert.ToInt32(num17);
          // X1 and Y1 take the negated values, the same sign as in the alignMode 0 branch above.
          MainForm.fixtureRight_X1.PointMove(num18, maxVel);
          MainForm.fixtureRight_Y1.PointMove(num19, maxVel);
          MainForm.fixtureRight_Y.PointMove(num21, MainForm.maxVel_card9016);
          // num20 is negated twice, so right X gets +round(length·tan(angle X)) and right Y
          // gets +round(length·tan(angle Y)). On the left side it is Y that is negated.
          MainForm.fixtureRight_X.PointMove(0 - num20, MainForm.maxVel_card9016);
        }
      }
    }

    /// <summary>
    /// Blocks the calling thread with Thread.Sleep until done. It sets the pre-gap, aligns angle
    /// and offset, sets the fuse gap, and then repeats offset alignment.
    /// </summary>
    public static void AutoAlign()
    {
      double preGap = MainForm.select_spliceParameter.PreGap;
      double moveVel = MainForm.select_spliceParameter.PreGapVel;
      SetSpace setSpace = new SetSpace
      {
        Space = preGap,
        MoveVel = moveVel,
        ExcuteCount = 5.0
      };
      setSpace.Excute();
      bool flag = false;
      bool flag2 = MainForm.manualPara.alignMode == 0;
      if (flag2)
      {
        // This loop has no pass limit. It ends only when the checked angles are within ±0.05°,
        // inclusive.
        while (true)
        {
          bool com1 = MainForm.cameraPreview_X.leftOrRight == 0 && MainForm.cameraPreview_Y.leftOrRight == 0;
          if (com1)
          {
            flag = (MainForm.angleLeft_X <= 0.05 && MainForm.angleLeft_X >= -0.05 && MainForm.angleLeft_Y <= 0.05 && MainForm.angleLeft_Y >= -0.05);
          }
          bool com2 = MainForm.cameraPreview_X.leftOrRight == 1 && MainForm.cameraPreview_Y.leftOrRight == 1;
          if (com2)
          {
            flag = (MainForm.angleRight_X <= 0.05 && MainForm.angleRight_X >= -0.05 && MainForm.angleRight_Y <= 0.05 && MainForm.angleRight_Y >= -0.05);
          }
          bool flag3 = MainForm.cameraPreview_X.fCount == 2 && MainForm.cameraPreview_Y.fCount == 2;
          if (flag3)
          {
            // This case is checked last so that, with two fibers in both views, it replaces any
            // single-side result above. If no case matches, flag keeps its last value (false on
            // the first pass) and the loop goes on.
            flag = (MainForm.angleLeft_X <= 0.05 && MainForm.angleLeft_X >= -0.05
              && MainForm.angleLeft_Y <= 0.05 && MainForm.angleLeft_Y >= -0.05
              && MainForm.angleRight_X <= 0.05 && MainForm.angleRight_X >= -0.05
              && MainForm.angleRight_Y <= 0.05 && MainForm.angleRight_Y >= -0.05);
          }
          bool flag4 = flag;
          if (flag4)
          {
            break;
          }
          // Each align call returns without moving when its axes are busy. So every call is
          // followed by polling until those axes report MoveStatus false, plus a settle delay,
          // before the next call.
          MainForm.LeftAlignXY(MainForm.motorParameter.MaxVel_9016);
          MainForm.RightAlignXY(MainForm.motorParameter.MaxVel_9016);
          while (true)
          {
            bool flag5 = !MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus;
            if (flag5)
            {
              break;
            }
            Thread.Sleep(500);
          }
          Thread.Sleep(500);
          MainForm.LeftAlignXY(MainForm.motorParameter.MaxVel_9016);
          MainForm.RightAlignXY(MainForm.motorParameter.MaxVel_9016);
          while (true)
          {
            bool flag6 = !MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus;
            if (flag6)
            {
              break;
            }
            Thread.Sleep(500);
          }
          Thread.Sleep(500);
          // The wait covers all eight axes because, when alignMode is not 0, the XY1 methods also
          // move the X and Y fixtures.
          MainForm.LeftAlignXY1(MainForm.motorParameter.MaxVel_9016);
          MainForm.RightAlignXY1(MainForm.motorParameter.MaxVel_9016);
          for (; ; )
          {
            bool flag7 = !MainForm.fixtureLeft_X1.MoveStatus && !MainForm.fixtureLeft_Y1.MoveStatus && !MainForm.fixtureRight_X1.MoveStatus && !MainForm.fixtureRight_Y1.MoveStatus && !MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus;
            if (flag7)
            {
              break;
            }
            Thread.Sleep(500);
          }
          Thread.Sleep(500);
        }
        // Three more full rounds run after tolerance is reached, and the angles are not checked
        // again.
        for (int i = 0; i < 3; i++)
        {
          MainForm.LeftAlignXY(MainForm.motorParameter.MaxVel_9016);
          MainForm.RightAlignXY(MainForm.motorParameter.MaxVel_9016);
          for (; ; )
          {
            bool flag8 = !MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus;
            if (flag8)
            {
              break;
            }
            Thread.Sleep(500);
          }
          Thread.Sleep(500);
          MainForm.LeftAlignXY(MainForm.motorParameter.MaxVel_9016);
          MainForm.RightAlignXY(MainForm.motorParameter.MaxVel_9016);
          for (; ; )
          {
            bool flag9 = !MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus;
            if (flag9)
            {
              break;
            }
            Thread.Sleep(500);
          }
          Thread.Sleep(500);
          MainForm.LeftAlignXY1(MainForm.motorParameter.MaxVel_9016);
          MainForm.RightAlignXY1(MainForm.motorParameter.MaxVel_9016);
          for (; ; )
          {
            bool flag10 = !MainForm.fixtureLeft_X1.MoveStatus && !MainForm.fixtureLeft_Y1.MoveStatus && !MainForm.fixtureRight_X1.MoveStatus && !MainForm.fixtureRight_Y1.MoveStatus && !MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus;
            if (flag10)
            {
              break;
            }
            Thread.Sleep(500);
          }
          Thread.Sleep(500);
        }
        // Ten offset-only rounds finish the pre-gap stage; no angle correction is done here.
        for (int j = 0; j < 10; j++)
        {
          MainForm.LeftAlignXY(MainForm.motorParameter.MaxVel_9016);
          MainForm.RightAlignXY(MainForm.motorParameter.MaxVel_9016);
          for (; ; )
          {
            bool flag11 = !MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus;
            if (flag11)
            {
              break;
            }
            Thread.Sleep(500);
          }
          Thread.Sleep(500);
        }
      }
      else
      {
        // This is the same loop with a tighter ±0.03° tolerance, one offset call per round and 200
        // ms polling. It also ends only on tolerance.
        while (true)
        {
          double range = 0.03;
          bool com3 = MainForm.cameraPreview_X.leftOrRight == 0 && MainForm.cameraPreview_Y.leftOrRight == 0;
          if (com3)
          {
            flag = (MainForm.angleLeft_X <= range && MainForm.angleLeft_X >= -range
              && MainForm.angleLeft_Y <= range && MainForm.angleLeft_Y >= -range);
          }
          bool com4 = MainForm.cameraPreview_X.leftOrRight == 1 && MainForm.cameraPreview_Y.leftOrRight == 1;
          if (com4)
          {
            flag = (MainForm.angleRight_X <= range && MainForm.angleRight_X >= -range
              && MainForm.angleRight_Y <= range && MainForm.angleRight_Y >= -range);
          }
          bool flag12 = MainForm.cameraPreview_X.fCount == 2 && MainForm.cameraPreview_Y.fCount == 2;
          if (flag12)
          {
            flag = (MainForm.angleLeft_X <= range && MainForm.angleLeft_X >= -range
              && MainForm.angleLeft_Y <= range && MainForm.angleLeft_Y >= -range && MainForm.angleRight_X <= range && MainForm.angleRight_X >= -range
              && MainForm.angleRight_Y <= range && MainForm.angleRight_Y >= -range);
          }
          bool flag13 = flag;
          if (flag13)
          {
            break;
          }
          MainForm.LeftAlignXY(MainForm.motorParameter.MaxVel_9016);
          MainForm.RightAlignXY(MainForm.motorParameter.MaxVel_9016);
          while (true)
          {
            bool flag14 = !MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus;
            if (flag14)
            {
              break;
            }
            Thread.Sleep(200);
          }
          Thread.Sleep(200);
          MainForm.LeftAlignXY1(MainForm.motorParameter.MaxVel_9016);
          MainForm.RightAlignXY1(MainForm.motorParameter.MaxVel_9016);
          for (; ; )
          {
            bool flag15 = !MainForm.fixtureLeft_X1.MoveStatus && !MainForm.fixtureLeft_Y1.MoveStatus && !MainForm.fixtureRight_X1.MoveStatus && !MainForm.fixtureRight_Y1.MoveStatus && !MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus;
            if (flag15)
            {
              break;
            }
            Thread.Sleep(200);
          }
          Thread.Sleep(200);
        }
      }
      // 修改距离, 熔融
      preGap = MainForm.select_spliceParameter.FuseGap;
      // The fuse gap is approached at a tenth of FuseGapVel, e.g. 50 becomes 5.
      moveVel = MainForm.select_spliceParameter.FuseGapVel / 10.0;
      setSpace = new SetSpace
      {
        Space = preGap,
        MoveVel = moveVel,
        ExcuteCount = 5.0
      };
      setSpace.Excute();
      for (int i = 0; i < 3; i++)
      {
        MainForm.LeftAlignXY(MainForm.motorParameter.MaxVel_9016);
        MainForm.RightAlignXY(MainForm.motorParameter.MaxVel_9016);
        while (true)
        {
          bool flag16 = !MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus;
          if (flag16)
          {
            break;
          }
          Thread.Sleep(200);
        }
        Thread.Sleep(200);
        // Angle correction in this stage uses a fixed 500 instead of MaxVel_9016.
        double maxVel = 500.0;
        MainForm.LeftAlignXY1(maxVel);
        MainForm.RightAlignXY1(maxVel);
        while (true)
        {
          bool flag17 = !MainForm.fixtureLeft_X1.MoveStatus && !MainForm.fixtureLeft_Y1.MoveStatus && !MainForm.fixtureRight_X1.MoveStatus && !MainForm.fixtureRight_Y1.MoveStatus && !MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus;
          if (flag17)
          {
            break;
          }
          Thread.Sleep(200);
        }
        Thread.Sleep(200);
        MainForm.LeftAlignXY(MainForm.motorParameter.MaxVel_9016);
        MainForm.RightAlignXY(MainForm.motorParameter.MaxVel_9016);
        while (true)
        {
          bool flag18 = !MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus;
          if (flag18)
          {
            break;
          }
          Thread.Sleep(200);
        }
        Thread.Sleep(200);
      }
      // Up to 21 passes run (i from 0 through 20). Each of the four offsets must be strictly below
      // 0.2 after CountPhysicalSize. If no pass meets this, the loop ends and the gap below is
      // still set.
      for (int i = 0; i <= 20; i++)
      {
        double range = 0.2;
        double num = 0.0;
        double num2 = 0.0;
        double num3 = 0.0;
        double num4 = 0.0;
        num = MainForm.manualPara.CountPhysicalSize((float)(0.0 - MainForm.cameraPreview_X.fiberLeft[1]));
        num2 = MainForm.manualPara.CountPhysicalSize((float)(0.0 - MainForm.cameraPreview_Y.fiberLeft[1]));
        num3 = MainForm.manualPara.CountPhysicalSize((float)(0.0 - MainForm.cameraPreview_X.fiberRight[1]));
        num4 = MainForm.manualPara.CountPhysicalSize((float)(0.0 - MainForm.cameraPreview_Y.fiberRight[1]));
        bool com5 = MainForm.cameraPreview_X.leftOrRight == 0 && MainForm.cameraPreview_Y.leftOrRight == 0;
        if (com5)
        {
          flag = (Math.Abs(num) < range && Math.Abs(num2) < range);
        }
        bool com6 = MainForm.cameraPreview_X.leftOrRight == 1 && MainForm.cameraPreview_Y.leftOrRight == 1;
        if (com6)
        {
          flag = (Math.Abs(num3) < range && Math.Abs(num4) < range);
        }
        bool flag19 = MainForm.cameraPreview_X.fCount == 2 && MainForm.cameraPreview_Y.fCount == 2;
        if (flag19)
        {
          flag = (Math.Abs(num) < range && Math.Abs(num2) < range && Math.Abs(num3) < range && Math.Abs(num4) < range);
        }
        bool flag20 = flag;
        if (flag20)
        {
          break;
        }
        double maxVel = 500.0;
        MainForm.LeftAlignXY(maxVel);
        MainForm.RightAlignXY(maxVel);
        while (true)
        {
          bool flag21 = !MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus;
          if (flag21)
          {
            break;
          }
          Thread.Sleep(200);
        }
        Thread.Sleep(200);
      }
      // Runs the fuse-gap SetSpace a second time, after the lateral offset moves.
      setSpace.Excute();
    }
    // 定时器触发器
    private void timerPosition_Tick(object sender, EventArgs e)
    {
      // The position limit ±1 and the angle limit ±0.05° are exclusive, so a value of exactly 1 or
      // 0.05 stays blue.
      int num = 1;
      double num2 = 0.05;
      // Colors are reset every tick, so a label stays red only while its value is out of range.
      this.lbLeftPosZ.ForeColor = Color.DodgerBlue;
      this.lbRightPosZ.ForeColor = Color.DodgerBlue;
      this.lbLeftPosX.ForeColor = Color.DodgerBlue;
      this.lbRightPosX.ForeColor = Color.DodgerBlue;
      this.lbLeftPosY.ForeColor = Color.DodgerBlue;
      this.lbRightPosY.ForeColor = Color.DodgerBlue;
      this.lbAngleLeftX.ForeColor = Color.DodgerBlue;
      this.lbAngleRightX.ForeColor = Color.DodgerBlue;
      this.lbAngleLeftY.ForeColor = Color.DodgerBlue;
      this.lbAngleRightY.ForeColor = Color.DodgerBlue;
      // The X view fills the Z and X labels from elements [0] and [1] of the X-view positions. The
      // Y view below fills only the Y labels.
      bool flag = MainForm.cameraPreview_X.fCount == 2;
      if (flag)
      {
        this.lbLeftPosZ.Text = string.Format("{0}", MainForm.leftPos_X[0]);
        bool flag2 = MainForm.leftPos_X[1] < (double)(-(double)num) || MainForm.leftPos_X[1] > (double)num;
        if (flag2)
        {
          this.lbLeftPosX.ForeColor = Color.Red;
        }
        this.lbLeftPosX.Text = string.Format("{0}", MainForm.leftPos_X[1]);
        bool flag3 = MainForm.angleLeft_X < -num2 || MainForm.angleLeft_X > num2;
        if (flag3)
        {
          this.lbAngleLeftX.ForeColor = Color.Red;
        }
        this.lbAngleLeftX.Text = string.Format("{0}°", MainForm.angleLeft_X);
        this.lbRightPosZ.Text = string.Format("{0}", MainForm.rightPos_X[0]);
        bool flag4 = MainForm.rightPos_X[1] < (double)(-(double)num) || MainForm.rightPos_X[1] > (double)num;
        if (flag4)
        {
          this.lbRightPosX.ForeColor = Color.Red;
        }
        this.lbRightPosX.Text = string.Format("{0}", MainForm.rightPos_X[1]);
        bool flag5 = MainForm.angleRight_X < -num2 || MainForm.angleRight_X > num2;
        if (flag5)
        {
          this.lbAngleRightX.ForeColor = Color.Red;
        }
        this.lbAngleRightX.Text = string.Format("{0}°", MainForm.angleRight_X);
      }
      else
      {
        // An fCount other than 0, 1 or 2 leaves the text from the previous tick, now shown in
        // blue.
        bool flag6 = MainForm.cameraPreview_X.fCount == 0;
        if (flag6)
        {
          this.lbLeftPosZ.Text = "无光纤!";
          this.lbLeftPosZ.ForeColor = Color.Red;
          this.lbLeftPosX.Text = "";
          this.lbAngleLeftX.Text = "";
          this.lbRightPosZ.Text = "无光纤!";
          this.lbRightPosZ.ForeColor = Color.Red;
          this.lbRightPosX.Text = "";
          this.lbAngleRightX.Text = "";
        }
        else
        {
          bool flag7 = MainForm.cameraPreview_X.fCount == 1;
          if (flag7)
          {
            // With one fiber, leftOrRight picks the side; any value other than 0 is shown as the
            // right side.
            bool flag8 = MainForm.cameraPreview_X.leftOrRight == 0;
            if (flag8)
            {
              this.lbLeftPosZ.Text = string.Format("{0}", MainForm.leftPos_X[0]);
              bool flag9 = MainForm.leftPos_X[1] < (double)(-(double)num) || MainForm.leftPos_X[1] > (double)num;
              if (flag9)
              {
                this.lbLeftPosX.ForeColor = Color.Red;
              }
              this.lbLeftPosX.Text = string.Format("{0}", MainForm.leftPos_X[1]);
              bool flag10 = MainForm.angleLeft_X < -num2 || MainForm.angleLeft_X > num2;
              if (flag10)
              {
                this.lbAngleLeftX.ForeColor = Color.Red;
              }
              this.lbAngleLeftX.Text = string.Format("{0}°", MainForm.angleLeft_X);
              this.lbRightPosZ.Text = "无光纤!";
              this.lbRightPosZ.ForeColor = Color.Red;
              this.lbRightPosX.Text = "";
              this.lbAngleRightX.Text = "";
            }
            else
            {
              this.lbLeftPosZ.Text = "无光纤!";
              this.lbLeftPosZ.ForeColor = Color.Red;
              this.lbLeftPosX.Text = "";
              this.lbAngleLeftX.Text = "";
              this.lbRightPosZ.Text = string.Format("{0}", MainForm.rightPos_X[0]);
              bool flag11 = MainForm.rightPos_X[1] < (double)(-(double)num) || MainForm.rightPos_X[1] > (double)num;
              if (flag11)
              {
                this.lbRightPosX.ForeColor = Color.Red;
              }
              this.lbRightPosX.Text = string.Format("{0}", MainForm.rightPos_X[1]);
              bool flag12 = MainForm.angleRight_X < -num2 || MainForm.angleRight_X > num2;
              if (flag12)
              {
                this.lbAngleRightX.ForeColor = Color.Red;
              }
              this.lbAngleRightX.Text = string.Format("{0}°", MainForm.angleRight_X);
            }
          }
        }
      }
      bool flag13 = MainForm.cameraPreview_Y.fCount == 2;
      if (flag13)
      {
        bool flag14 = MainForm.leftPos_Y[1] < (double)(-(double)num) || MainForm.leftPos_Y[1] > (double)num;
        if (flag14)
        {
          this.lbLeftPosY.ForeColor = Color.Red;
        }
        this.lbLeftPosY.Text = string.Format("{0}", MainForm.leftPos_Y[1]);
        bool flag15 = MainForm.angleLeft_Y < -num2 || MainForm.angleLeft_Y > num2;
        if (flag15)
        {
          this.lbAngleLeftY.ForeColor = Color.Red;
        }
        this.lbAngleLeftY.Text = string.Format("{0}°", MainForm.angleLeft_Y);
        bool flag16 = MainForm.rightPos_Y[1] < (double)(-(double)num) || MainForm.rightPos_Y[1] > (double)num;
        if (flag16)
        {
          this.lbRightPosY.ForeColor = Color.Red;
        }
        this.lbRightPosY.Text = string.Format("{0}", MainForm.rightPos_Y[1]);
        bool flag17 = MainForm.angleRight_Y < -num2 || MainForm.angleRight_Y > num2;
        if (flag17)
        {
          this.lbAngleRightY.ForeColor = Color.Red;
        }
        this.lbAngleRightY.Text = string.Format("{0}°", MainForm.angleRight_Y);
      }
      else
      {
        bool flag18 = MainForm.cameraPreview_Y.fCount == 0;
        if (flag18)
        {
          this.lbLeftPosY.Text = "无光纤!";
          this.lbLeftPosY.ForeColor = Color.Red;
          this.lbAngleLeftY.Text = "";
          this.lbRightPosY.Text = "无光纤!";
          this.lbRightPosY.ForeColor = Color.Red;
          this.lbAngleRightY.Text = "";
        }
        else
        {
          bool flag19 = MainForm.cameraPreview_Y.fCount == 1;
          if (flag19)
          {
            bool flag20 = MainForm.cameraPreview_Y.leftOrRight == 0;
            if (flag20)
            {
              bool flag21 = MainForm.leftPos_Y[1] < (double)(-(double)num) || MainForm.leftPos_Y[1] > (double)num;
              if (flag21)
              {
                this.lbLeftPosY.ForeColor = Color.Red;
              }
              this.lbLeftPosY.Text = string.Format("{0}", MainForm.leftPos_Y[1]);
              bool flag22 = MainForm.angleLeft_Y < -num2 || MainForm.angleLeft_Y > num2;
              if (flag22)
              {
                this.lbAngleLeftY.ForeColor = Color.Red;
              }
              this.lbAngleLeftY.Text = string.Format("{0}°", MainForm.angleLeft_Y);
              this.lbRightPosY.Text = "无光纤!";
              this.lbRightPosY.ForeColor = Color.Red;
              this.lbAngleRightY.Text = "";
            }
            else
            {
              this.lbLeftPosY.Text = "无光纤!";
              this.lbLeftPosY.ForeColor = Color.Red;
              this.lbAngleLeftY.Text = "";
              bool flag23 = MainForm.rightPos_Y[1] < (double)(-(double)num) || MainForm.rightPos_Y[1] > (double)num;
              if (flag23)
              {
                this.lbRightPosY.ForeColor = Color.Red;
              }
              this.lbRightPosY.Text = string.Format("{0}", MainForm.rightPos_Y[1]);
              bool flag24 = MainForm.angleRight_Y < -num2 || MainForm.angleRight_Y > num2;
              if (flag24)
              {
                this.lbAngleRightY.ForeColor = Color.Red;
              }
              this.lbAngleRightY.Text = string.Format("{0}°", MainForm.angleRight_Y);
            }
          }
        }
      }
      bool flag25 = MainForm.cameraPreview_X.fCount == 0 && MainForm.cameraPreview_Y.fCount == 0;
      if (flag25)
      {
        this.lbCutAngleLeft.Text = "";
        this.lbCutAngleRight.Text = "";
      }
      else
      {
        bool com7 = MainForm.cameraPreview_X.leftOrRight == 0 && MainForm.cameraPreview_Y.leftOrRight == 0;
        if (com7)
        {
          this.lbCutAngleLeft.Text = string.Format("{0}°", MainForm.cutAngleLeft);
          this.lbCutAngleRight.Text = "";
        }
        bool com8 = MainForm.cameraPreview_X.leftOrRight == 1 && MainForm.cameraPreview_Y.leftOrRight == 1;
        if (com8)
        {
          this.lbCutAngleLeft.Text = "";
          this.lbCutAngleRight.Text = string.Format("{0}°", MainForm.cutAngleRight);
        }
        // This case is checked last so that two fibers in both views show both cut angles. When
        // the two cameras disagree on side and count, both cut-angle labels keep their previous
        // text.
        bool flag26 = MainForm.cameraPreview_X.fCount == 2 && MainForm.cameraPreview_Y.fCount == 2;
        if (flag26)
        {
          this.lbCutAngleLeft.Text = string.Format("{0}°", MainForm.cutAngleLeft);
          this.lbCutAngleRight.Text = string.Format("{0}°", MainForm.cutAngleRight);
        }
      }
      // The "0" format rounds heaterPos to a whole number for display.
      this.lbPosArc.Text = MainForm.heaterPos.ToString("0");
    }
    // 定时器触发器
    private void timerText_Tick(object sender, EventArgs e)
    {
      this.txtMessage.Text = MainForm.spliceMessage;
      bool moveStatus = MainForm.axisFixtureLeft.MoveStatus;
      if (moveStatus)
      {
        // A pink background marks an axis whose MoveStatus is true. The angle labels follow the X1
        // and Y1 axes, and the Z labels follow axisFixtureLeft and axisFixtureRight.
        this.lbLeftPosZ.BackColor = Color.FromArgb(255, 192, 192);
      }
      else
      {
        this.lbLeftPosZ.BackColor = Color.White;
      }
      bool moveStatus2 = MainForm.fixtureLeft_X.MoveStatus;
      if (moveStatus2)
      {
        this.lbLeftPosX.BackColor = Color.FromArgb(255, 192, 192);
      }
      else
      {
        this.lbLeftPosX.BackColor = Color.White;
      }
      bool moveStatus3 = MainForm.fixtureLeft_Y.MoveStatus;
      if (moveStatus3)
      {
        this.lbLeftPosY.BackColor = Color.FromArgb(255, 192, 192);
      }
      else
      {
        this.lbLeftPosY.BackColor = Color.White;
      }
      bool moveStatus4 = MainForm.fixtureLeft_X1.MoveStatus;
      if (moveStatus4)
      {
        this.lbAngleLeftX.BackColor = Color.FromArgb(255, 192, 192);
      }
      else
      {
        this.lbAngleLeftX.BackColor = Color.White;
      }
      bool moveStatus5 = MainForm.fixtureLeft_Y1.MoveStatus;
      if (moveStatus5)
      {
        this.lbAngleLeftY.BackColor = Color.FromArgb(255, 192, 192);
      }
      else
      {
        this.lbAngleLeftY.BackColor = Color.White;
      }
      bool moveStatus6 = MainForm.axisFixtureRight.MoveStatus;
      if (moveStatus6)
      {
        this.lbRightPosZ.BackColor = Color.FromArgb(255, 192, 192);
      }
      else
      {
        this.lbRightPosZ.BackColor = Color.White;
      }
      bool moveStatus7 = MainForm.fixtureRight_X.MoveStatus;
      if (moveStatus7)
      {
        this.lbRightPosX.BackColor = Color.FromArgb(255, 192, 192);
      }
      else
      {
        this.lbRightPosX.BackColor = Color.White;
      }
      bool moveStatus8 = MainForm.fixtureRight_Y.MoveStatus;
      if (moveStatus8)
      {
        this.lbRightPosY.BackColor = Color.FromArgb(255, 192, 192);
      }
      else
      {
        this.lbRightPosY.BackColor = Color.White;
      }
      bool moveStatus9 = MainForm.fixtureRight_X1.MoveStatus;
      if (moveStatus9)
      {
        this.lbAngleRightX.BackColor = Color.FromArgb(255, 192, 192);
      }
      else
      {
        this.lbAngleRightX.BackColor = Color.White;
      }
      bool moveStatus10 = MainForm.fixtureRight_Y1.MoveStatus;
      if (moveStatus10)
      {
        this.lbAngleRightY.BackColor = Color.FromArgb(255, 192, 192);
      }
      else
      {
        this.lbAngleRightY.BackColor = Color.White;
      }
      bool moveStatus11 = MainForm.axisHeater_Z.MoveStatus;
      if (moveStatus11)
      {
        this.lbPosArc.BackColor = Color.FromArgb(255, 192, 192);
      }
      else
      {
        this.lbPosArc.BackColor = Color.White;
      }
      bool heatStatus = MainForm.heater.HeatStatus;
      if (heatStatus)
      {
        this.lbHeaterPower.Text = MainForm.heaterNowPower.ToString("0.0");
      }
      else
      {
        // The "--" format has no digit placeholders, so dashes are shown in place of the power
        // value while not heating.
        this.lbHeaterPower.Text = MainForm.heaterNowPower.ToString("--");
      }
      bool ledStatus = MainForm.ledStatus;
      if (ledStatus)
      {
        // The button text names the opposite of ledStatus: while it is true, the button reads LED
        // OFF on red.
        this.btnLedSwitch.BackColor = Color.Red;
        this.btnLedSwitch.Text = "LED OFF";
      }
      else
      {
        this.btnLedSwitch.BackColor = Color.Lime;
        this.btnLedSwitch.Text = "LED ON";
      }
      // The message is cleared only when all five limit flags are true. Any false flag shows
      // limitMessage instead.
      bool com = this.limit_left_Z && this.limit_left_XY && this.limit_right_Z && this.limit_right_XY;
      if (com)
      {
        bool limit = this.limit_heater_Z;
        if (limit)
        {
          this.lbLimitMessage.Text = "";
          return;
        }
      }
      this.lbLimitMessage.Text = this.limitMessage;
    }
  }
}
