/*
 * Aligns two fiber ends and shows their measured state on the form. The static align methods read
 * angles and offsets that the X and Y camera previews publish through shared static fields of
 * MainForm, and turn them into rounded integer moves for the left and right fixture stages.
 * AutoAlign sets the pre-gap, calls these methods in rounds until the angles fall inside a
 * tolerance, then sets the fuse gap and repeats the rounds against position offsets. Each round
 * starts moves, then polls MoveStatus flags until the stages stop, because the shown align methods
 * skip their work while their guarded stages are still moving. Two tick handlers copy the same
 * shared values to labels, painting out-of-limit values red and moving axes pink.
 */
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
      // Acts only when both right X and Y stages are idle; a call made during a move is dropped,
      // not queued, which is why AutoAlign waits on MoveStatus before each call.
      if (!MainForm.fixtureRight_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus)
      {
        // Runs when the X view sees two fibers or its single fiber is the right one (leftOrRight
        // 1); the Y view's fiber count is not checked here.
        if (MainForm.cameraPreview_X.fCount == 2 || MainForm.cameraPreview_X.leftOrRight == 1)
        {
          // Index 1 of rightPos_X and rightPos_Y is the value the form shows as the right X/Y
          // position, and negating it moves against it. Convert.ToInt32 rounds to nearest with
          // halves to even: 3.6 gives -4, and 2.5 gives -2.
          int distant_X = Convert.ToInt32(-MainForm.rightPos_X[1]);
          int distant_Y = Convert.ToInt32(-MainForm.rightPos_Y[1]);
          MainForm.fixtureRight_X.PointMove(distant_X, maxVel);
          MainForm.fixtureRight_Y.PointMove(distant_Y, maxVel);
        }
      }
    }

    /// <summary>
    /// Corrects the left fiber's tilt from the camera angles by moving the left X1/Y1 stages; in a
    /// non-zero alignMode it also moves the left X/Y stages by the shift that tilt causes along the
    /// free fiber length.
    /// </summary>
    public static void LeftAlignXY1(double maxVel = 500.0)
    {
      // Guarded only by X1/Y1 being idle; in the non-zero alignMode branch fixtureLeft_X and
      // fixtureLeft_Y are also moved without checking their own MoveStatus.
      if (!MainForm.fixtureLeft_X1.MoveStatus && !MainForm.fixtureLeft_Y1.MoveStatus)
      {
        if (MainForm.manualPara.alignMode == 0)
        {
          // As on the right side, only the X view gates the move: two fibers, or one fiber that is
          // on the left (leftOrRight 0).
          if (MainForm.cameraPreview_X.fCount == 2 || MainForm.cameraPreview_X.leftOrRight == 0)
          {
            double angle_X = MainForm.cameraPreview_X.angleLeft;
            double angle_Y = MainForm.cameraPreview_Y.angleLeft;
            // Angles are clamped to ±0.1 degree, so one call moves a stage at most round(69000·tan
            // 0.1°) = round(120.4) = 120 counts; larger tilts take several calls, which AutoAlign
            // supplies by repeating rounds.
            double angleLimit = 0.1;
            if (angle_X > angleLimit)
            {
              angle_X = angleLimit;
            }
            else if (angle_X < -angleLimit)
            {
              angle_X = -angleLimit;
            }
            if (angle_Y > angleLimit)
            {
              angle_Y = angleLimit;
            }
            else if (angle_Y < -angleLimit)
            {
              angle_Y = -angleLimit;
            }
            double armLength_X1 = 69000.0;
            double armLength_Y1 = 69000.0;
            // Degrees become radians before Math.Tan; e.g. angle_X 0.05° gives 69000·tan(0.000873)
            // ≈ 60.2, rounded to 60.
            double offset_X1 = armLength_X1 * Math.Tan(angle_X * Math.PI / 180.0);
            double offset_Y1 = armLength_Y1 * Math.Tan(angle_Y * Math.PI / 180.0);
            int distant_X1 = Convert.ToInt32(offset_X1);
            // Y1 is negated and X1 is not, so the two axes move with opposite sign relative to
            // their measured angles.
            int distant_Y1 = -Convert.ToInt32(offset_Y1);
            MainForm.fixtureLeft_X1.PointMove(distant_X1, maxVel);
            MainForm.fixtureLeft_Y1.PointMove(distant_Y1, maxVel);
          }
        }
        else
        {
          // Position divided by DistToPos gives the fixture position, and the fiber length is
          // maxLengthFiber minus its distance from maxPos_left; e.g. maxLengthFiber 5000, position
          // 1200 and maxPos_left 1000 give 4800.
          double position = MainForm.axisFixtureLeft.Position / MainForm.axisFixtureLeft.DistToPos;
          MainForm.lengthFiberLeft = maxLengthFiber - Math.Abs(position - MainForm.maxPos_left);
          // This branch has no ±0.1 clamp, and X1 uses Sin with 26500 while Y1 uses Tan with
          // 69000, the same pair the right side uses in both modes.
          double angle_X = MainForm.cameraPreview_X.angleLeft;
          double angle_Y = MainForm.cameraPreview_Y.angleLeft;
          double armLength_X1 = 26500.0;
          double armLength_Y1 = 69000.0;
          double offset_X1 = armLength_X1 * Math.Sin(angle_X * Math.PI / 180.0);
          double offset_Y1 = armLength_Y1 * Math.Tan(angle_Y * Math.PI / 180.0);
          // The fiber stages move by lengthFiberLeft·tan(angle), the sideways shift of the fiber
          // end at that length for the same tilt; e.g. length 4800 and 0.1° give about 8.4,
          // rounded to 8.
          double offset_X = MainForm.lengthFiberLeft * Math.Tan(angle_X * Math.PI / 180.0);
          double offset_Y = MainForm.lengthFiberLeft * Math.Tan(angle_Y * Math.PI / 180.0);
          // With no clamp, a large angle makes these products large, and Convert.ToInt32 throws
          // OverflowException for values beyond the int range.
          int distant_X1 = Convert.ToInt32(offset_X1);
          int distant_Y1 = -Convert.ToInt32(offset_Y1);
          int distant_X = Convert.ToInt32(offset_X);
          int distant_Y = -Convert.ToInt32(offset_Y);
          MainForm.fixtureLeft_X1.PointMove(distant_X1, maxVel);
          MainForm.fixtureLeft_Y1.PointMove(distant_Y1, maxVel);
          // The fiber stages use maxVel_card9016 rather than the maxVel argument passed to X1/Y1.
          MainForm.fixtureLeft_X.PointMove(distant_X, MainForm.maxVel_card9016);
          MainForm.fixtureLeft_Y.PointMove(distant_Y, MainForm.maxVel_card9016);
        }
      }
    }

    /// <summary>
    /// Mirror of LeftAlignXY1 for the right fiber, using angleRight; in alignMode 0 the X1 sign is
    /// the opposite of the left side's.
    /// </summary>
    public static void RightAlignXY1(double maxVel = 500.0)
    {
      if (!MainForm.fixtureRight_X1.MoveStatus && !MainForm.fixtureRight_Y1.MoveStatus)
      {
        if (MainForm.manualPara.alignMode == 0)
        {
          // The gate mirrors the left side: two fibers in the X view, or one fiber on the right
          // (leftOrRight 1).
          if (MainForm.cameraPreview_X.fCount == 2 || MainForm.cameraPreview_X.leftOrRight == 1)
          {
            double angle_X = MainForm.cameraPreview_X.angleRight;
            double angle_Y = MainForm.cameraPreview_Y.angleRight;
            // Same ±0.1 degree clamp, but here X1 uses 26500·sin, so the largest X1 step is
            // round(26500·sin 0.1°) = round(46.25) = 46 counts, while Y1 can still reach 120.
            double angleLimit = 0.1;
            if (angle_X > angleLimit)
            {
              angle_X = angleLimit;
            }
            else if (angle_X < -angleLimit)
            {
              angle_X = -angleLimit;
            }
            if (angle_Y > angleLimit)
            {
              angle_Y = angleLimit;
            }
            else if (angle_Y < -angleLimit)
            {
              angle_Y = -angleLimit;
            }
            double armLength_X1 = 26500.0;
            double armLength_Y1 = 69000.0;
            double offset_X1 = armLength_X1 * Math.Sin(angle_X * Math.PI / 180.0);
            double offset_Y1 = armLength_Y1 * Math.Tan(angle_Y * Math.PI / 180.0);
            int distant_X1 = -Convert.ToInt32(offset_X1);
            int distant_Y1 = -Convert.ToInt32(offset_Y1);
            MainForm.fixtureRight_X1.PointMove(distant_X1, maxVel);
            MainForm.fixtureRight_Y1.PointMove(distant_Y1, maxVel);
          }
        }
        else
        {
          // Unlike the left side, Position is used raw and only its difference from maxPos_right
          // is divided by DistToPos_Z; e.g. Position 20000, maxPos_right 18000, DistToPos_Z 10 and
          // maxLengthFiber 5000 give 5000 − 200 = 4800.
          double position = MainForm.axisFixtureRight.Position;
          MainForm.lengthFiberRight = maxLengthFiber - Math.Abs(position - MainForm.maxPos_right) / MainForm.motorParameter.DistToPos_Z;
          double angle_X = MainForm.cameraPreview_X.angleRight;
          double angle_Y = MainForm.cameraPreview_Y.angleRight;
          double armLength_X1 = 26500.0;
          double armLength_Y1 = 69000.0;
          double offset_X1 = armLength_X1 * Math.Sin(angle_X * Math.PI / 180.0);
          double offset_Y1 = armLength_Y1 * Math.Tan(angle_Y * Math.PI / 180.0);
          // Same fiber-length scaling as LeftAlignXY1, lengthFiberRight·tan(angle) per axis, with
          // no clamp on the angles.
          double offset_X = MainForm.lengthFiberRight * Math.Tan(angle_X * Math.PI / 180.0);
          double offset_Y = MainForm.lengthFiberRight * Math.Tan(angle_Y * Math.PI / 180.0);
          int distant_X1 = -Convert.ToInt32(offset_X1);
          int distant_Y1 = -Convert.ToInt32(offset_Y1);
          int distant_X = -Convert.ToInt32(offset_X);
          int distant_Y = Convert.ToInt32(offset_Y);
          // X1 and Y1 take the negated values, the same sign as in the alignMode 0 branch above.
          MainForm.fixtureRight_X1.PointMove(distant_X1, maxVel);
          MainForm.fixtureRight_Y1.PointMove(distant_Y1, maxVel);
          MainForm.fixtureRight_Y.PointMove(distant_Y, MainForm.maxVel_card9016);
          // distant_X is negated twice, so right X gets +round(length·tan(angle X)) and right Y
          // gets +round(length·tan(angle Y)). On the left side it is Y that is negated.
          MainForm.fixtureRight_X.PointMove(-distant_X, MainForm.maxVel_card9016);
        }
      }
    }

    /// <summary>
    /// Blocks its calling thread for the whole sequence, because every wait is a Thread.Sleep poll
    /// on MoveStatus flags, and the angle loops are left only when the tolerance is met.
    /// </summary>
    public static void AutoAlign()
    {
      // PreGap and PreGapVel are read once from the currently selected splice parameter set.
      double preGap = MainForm.select_spliceParameter.PreGap;
      double moveVel = MainForm.select_spliceParameter.PreGapVel;
      // ExcuteCount is passed as 5.0. This object is rebuilt later for the fuse gap, and that
      // second instance is the one Excute runs again at the very end.
      SetSpace setSpace = new SetSpace
      {
        Space = preGap,
        MoveVel = moveVel,
        ExcuteCount = 5.0
      };
      setSpace.Excute();
      // alignReady is shared by the angle loop and the later offset loop, so its value carries
      // over from one to the other.
      bool alignReady = false;
      if (MainForm.manualPara.alignMode == 0)
      {
        // There is no pass limit: this loop exits only through the break when alignReady is true,
        // so it keeps running while the angles stay outside ±0.05 degree.
        while (true)
        {
          // A single fiber seen on the same side by both views is judged on that side's angles
          // only; e.g. angleLeft_X 0.04 with angleLeft_Y -0.06 is not ready.
          if (MainForm.cameraPreview_X.leftOrRight == 0 && MainForm.cameraPreview_Y.leftOrRight == 0)
          {
            alignReady = (MainForm.angleLeft_X <= 0.05 && MainForm.angleLeft_X >= -0.05 && MainForm.angleLeft_Y <= 0.05 && MainForm.angleLeft_Y >= -0.05);
          }
          if (MainForm.cameraPreview_X.leftOrRight == 1 && MainForm.cameraPreview_Y.leftOrRight == 1)
          {
            alignReady = (MainForm.angleRight_X <= 0.05 && MainForm.angleRight_X >= -0.05 && MainForm.angleRight_Y <= 0.05 && MainForm.angleRight_Y >= -0.05);
          }
          if (MainForm.cameraPreview_X.fCount == 2 && MainForm.cameraPreview_Y.fCount == 2)
          {
            // This case is checked last so that, with two fibers in both views, it replaces any
            // single-side result above. If no case matches, alignReady keeps its last value
            // (false on the first pass) and the loop goes on.
            alignReady = (MainForm.angleLeft_X <= 0.05 && MainForm.angleLeft_X >= -0.05
              && MainForm.angleLeft_Y <= 0.05 && MainForm.angleLeft_Y >= -0.05
              && MainForm.angleRight_X <= 0.05 && MainForm.angleRight_X >= -0.05
              && MainForm.angleRight_Y <= 0.05 && MainForm.angleRight_Y >= -0.05);
          }
          if (alignReady)
          {
            break;
          }
          // Each pass runs two XY rounds before the XY1 round, and each round waits until the
          // stages it polls report idle, then sleeps another 500 ms.
          MainForm.LeftAlignXY(MainForm.motorParameter.MaxVel_9016);
          MainForm.RightAlignXY(MainForm.motorParameter.MaxVel_9016);
          while (true)
          {
            // No timeout: the loop waits as long as any of the four flags stays set, checking
            // every 500 ms.
            if (!MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus)
            {
              break;
            }
            Thread.Sleep(500);
          }
          // The extra 500 ms after the stages stop adds a settle delay before the next round reads
          // the shared camera values.
          Thread.Sleep(500);
          MainForm.LeftAlignXY(MainForm.motorParameter.MaxVel_9016);
          MainForm.RightAlignXY(MainForm.motorParameter.MaxVel_9016);
          while (true)
          {
            if (!MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus)
            {
              break;
            }
            Thread.Sleep(500);
          }
          Thread.Sleep(500);
          MainForm.LeftAlignXY1(MainForm.motorParameter.MaxVel_9016);
          MainForm.RightAlignXY1(MainForm.motorParameter.MaxVel_9016);
          // This wait also checks the four X/Y stages, because in a non-zero alignMode the XY1
          // methods move them too; in mode 0 they move only X1/Y1.
          for (; ; )
          {
            if (!MainForm.fixtureLeft_X1.MoveStatus && !MainForm.fixtureLeft_Y1.MoveStatus && !MainForm.fixtureRight_X1.MoveStatus && !MainForm.fixtureRight_Y1.MoveStatus && !MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus)
            {
              break;
            }
            Thread.Sleep(500);
          }
          Thread.Sleep(500);
        }
        // Once the tolerance is met, three more full rounds run without rechecking the angles.
        for (int i = 0; i < 3; i++)
        {
          MainForm.LeftAlignXY(MainForm.motorParameter.MaxVel_9016);
          MainForm.RightAlignXY(MainForm.motorParameter.MaxVel_9016);
          for (; ; )
          {
            if (!MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus)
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
            if (!MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus)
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
            if (!MainForm.fixtureLeft_X1.MoveStatus && !MainForm.fixtureLeft_Y1.MoveStatus && !MainForm.fixtureRight_X1.MoveStatus && !MainForm.fixtureRight_Y1.MoveStatus && !MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus)
            {
              break;
            }
            Thread.Sleep(500);
          }
          Thread.Sleep(500);
        }
        // Then ten XY-only rounds follow, about 10 × (move time + 500 ms), with no XY1 rounds
        // between them.
        for (int j = 0; j < 10; j++)
        {
          MainForm.LeftAlignXY(MainForm.motorParameter.MaxVel_9016);
          MainForm.RightAlignXY(MainForm.motorParameter.MaxVel_9016);
          for (; ; )
          {
            if (!MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus)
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
        // In a non-zero alignMode the tolerance tightens to ±0.03 degree, each pass is one XY
        // round and one XY1 round, and polling is every 200 ms instead of 500.
        while (true)
        {
          double range = 0.03;
          if (MainForm.cameraPreview_X.leftOrRight == 0 && MainForm.cameraPreview_Y.leftOrRight == 0)
          {
            alignReady = (MainForm.angleLeft_X <= range && MainForm.angleLeft_X >= -range
              && MainForm.angleLeft_Y <= range && MainForm.angleLeft_Y >= -range);
          }
          if (MainForm.cameraPreview_X.leftOrRight == 1 && MainForm.cameraPreview_Y.leftOrRight == 1)
          {
            alignReady = (MainForm.angleRight_X <= range && MainForm.angleRight_X >= -range
              && MainForm.angleRight_Y <= range && MainForm.angleRight_Y >= -range);
          }
          // With two fibers in both views, all four angles must lie inside ±0.03; e.g. one of them
          // at 0.031 keeps the loop going.
          if (MainForm.cameraPreview_X.fCount == 2 && MainForm.cameraPreview_Y.fCount == 2)
          {
            alignReady = (MainForm.angleLeft_X <= range && MainForm.angleLeft_X >= -range
              && MainForm.angleLeft_Y <= range && MainForm.angleLeft_Y >= -range && MainForm.angleRight_X <= range && MainForm.angleRight_X >= -range
              && MainForm.angleRight_Y <= range && MainForm.angleRight_Y >= -range);
          }
          if (alignReady)
          {
            break;
          }
          MainForm.LeftAlignXY(MainForm.motorParameter.MaxVel_9016);
          MainForm.RightAlignXY(MainForm.motorParameter.MaxVel_9016);
          while (true)
          {
            if (!MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus)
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
            if (!MainForm.fixtureLeft_X1.MoveStatus && !MainForm.fixtureLeft_Y1.MoveStatus && !MainForm.fixtureRight_X1.MoveStatus && !MainForm.fixtureRight_Y1.MoveStatus && !MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus)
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
      // The fuse-gap speed is a tenth of FuseGapVel; e.g. FuseGapVel 50 gives 5. The preGap
      // variable is reused to hold FuseGap.
      moveVel = MainForm.select_spliceParameter.FuseGapVel / 10.0;
      setSpace = new SetSpace
      {
        Space = preGap,
        MoveVel = moveVel,
        ExcuteCount = 5.0
      };
      setSpace.Excute();
      // Three fixed rounds follow the fuse gap: XY, then XY1 at a fixed 500 rather than
      // MaxVel_9016, then XY again.
      for (int i = 0; i < 3; i++)
      {
        MainForm.LeftAlignXY(MainForm.motorParameter.MaxVel_9016);
        MainForm.RightAlignXY(MainForm.motorParameter.MaxVel_9016);
        while (true)
        {
          if (!MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus)
          {
            break;
          }
          Thread.Sleep(200);
        }
        Thread.Sleep(200);
        double maxVel = 500.0;
        MainForm.LeftAlignXY1(maxVel);
        MainForm.RightAlignXY1(maxVel);
        while (true)
        {
          if (!MainForm.fixtureLeft_X1.MoveStatus && !MainForm.fixtureLeft_Y1.MoveStatus && !MainForm.fixtureRight_X1.MoveStatus && !MainForm.fixtureRight_Y1.MoveStatus && !MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus)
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
          if (!MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus)
          {
            break;
          }
          Thread.Sleep(200);
        }
        Thread.Sleep(200);
      }
      // Up to 21 passes (i from 0 to 20) of XY-only correction at speed 500, ending early once
      // each visible fiber's offsets are under 0.2 in the units CountPhysicalSize returns.
      for (int i = 0; i <= 20; i++)
      {
        double range = 0.2;
        // Index 1 of each fiberLeft/fiberRight array is converted once per pass, before the
        // checks; only the absolute values of the results are compared with range.
        double offsetLeft_X = MainForm.manualPara.CountPhysicalSize(-MainForm.cameraPreview_X.fiberLeft[1]);
        double offsetLeft_Y = MainForm.manualPara.CountPhysicalSize(-MainForm.cameraPreview_Y.fiberLeft[1]);
        double offsetRight_X = MainForm.manualPara.CountPhysicalSize(-MainForm.cameraPreview_X.fiberRight[1]);
        double offsetRight_Y = MainForm.manualPara.CountPhysicalSize(-MainForm.cameraPreview_Y.fiberRight[1]);
        // If none of the three view cases matches, alignReady still holds the true that ended the
        // angle loop, so the first pass breaks without moving anything.
        if (MainForm.cameraPreview_X.leftOrRight == 0 && MainForm.cameraPreview_Y.leftOrRight == 0)
        {
          alignReady = (Math.Abs(offsetLeft_X) < range && Math.Abs(offsetLeft_Y) < range);
        }
        if (MainForm.cameraPreview_X.leftOrRight == 1 && MainForm.cameraPreview_Y.leftOrRight == 1)
        {
          alignReady = (Math.Abs(offsetRight_X) < range && Math.Abs(offsetRight_Y) < range);
        }
        if (MainForm.cameraPreview_X.fCount == 2 && MainForm.cameraPreview_Y.fCount == 2)
        {
          alignReady = (Math.Abs(offsetLeft_X) < range && Math.Abs(offsetLeft_Y) < range && Math.Abs(offsetRight_X) < range && Math.Abs(offsetRight_Y) < range);
        }
        if (alignReady)
        {
          break;
        }
        // If all 21 passes end without meeting range, the method still goes on to the final gap
        // set.
        double maxVel = 500.0;
        MainForm.LeftAlignXY(maxVel);
        MainForm.RightAlignXY(maxVel);
        while (true)
        {
          if (!MainForm.fixtureLeft_Y.MoveStatus && !MainForm.fixtureLeft_X.MoveStatus && !MainForm.fixtureRight_Y.MoveStatus && !MainForm.fixtureRight_X.MoveStatus)
          {
            break;
          }
          Thread.Sleep(200);
        }
        Thread.Sleep(200);
      }
      // setSpace still holds the fuse-gap values, so this repeats the fuse-gap move after the
      // position passes.
      setSpace.Excute();
    }
    // 定时器触发器
    private void timerPosition_Tick(object sender, EventArgs e)
    {
      // A value turns red when index 1 of a position is beyond ±1 or an angle is beyond ±0.05, the
      // same angle limit AutoAlign uses in mode 0.
      int posLimit = 1;
      double angleLimit = 0.05;
      // Every label is reset to DodgerBlue first, so a value is red only on ticks where it is out
      // of limit.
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
      // The X view fills the Z labels (index 0 of leftPos_X/rightPos_X), the X position labels
      // (index 1) and the X angle labels; with one fiber, leftOrRight 0 shows the left side and
      // any other value shows the right.
      if (MainForm.cameraPreview_X.fCount == 2)
      {
        this.lbLeftPosZ.Text = string.Format("{0}", MainForm.leftPos_X[0]);
        if (MainForm.leftPos_X[1] < -posLimit || MainForm.leftPos_X[1] > posLimit)
        {
          this.lbLeftPosX.ForeColor = Color.Red;
        }
        this.lbLeftPosX.Text = string.Format("{0}", MainForm.leftPos_X[1]);
        if (MainForm.angleLeft_X < -angleLimit || MainForm.angleLeft_X > angleLimit)
        {
          this.lbAngleLeftX.ForeColor = Color.Red;
        }
        this.lbAngleLeftX.Text = string.Format("{0}°", MainForm.angleLeft_X);
        this.lbRightPosZ.Text = string.Format("{0}", MainForm.rightPos_X[0]);
        if (MainForm.rightPos_X[1] < -posLimit || MainForm.rightPos_X[1] > posLimit)
        {
          this.lbRightPosX.ForeColor = Color.Red;
        }
        this.lbRightPosX.Text = string.Format("{0}", MainForm.rightPos_X[1]);
        if (MainForm.angleRight_X < -angleLimit || MainForm.angleRight_X > angleLimit)
        {
          this.lbAngleRightX.ForeColor = Color.Red;
        }
        this.lbAngleRightX.Text = string.Format("{0}°", MainForm.angleRight_X);
      }
      else
      {
        // An fCount other than 0, 1 or 2 matches no branch, so the X labels keep last tick's text
        // while their colors are reset to blue.
        if (MainForm.cameraPreview_X.fCount == 0)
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
        else if (MainForm.cameraPreview_X.fCount == 1)
        {
          if (MainForm.cameraPreview_X.leftOrRight == 0)
          {
            this.lbLeftPosZ.Text = string.Format("{0}", MainForm.leftPos_X[0]);
            if (MainForm.leftPos_X[1] < -posLimit || MainForm.leftPos_X[1] > posLimit)
            {
              this.lbLeftPosX.ForeColor = Color.Red;
            }
            this.lbLeftPosX.Text = string.Format("{0}", MainForm.leftPos_X[1]);
            if (MainForm.angleLeft_X < -angleLimit || MainForm.angleLeft_X > angleLimit)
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
            if (MainForm.rightPos_X[1] < -posLimit || MainForm.rightPos_X[1] > posLimit)
            {
              this.lbRightPosX.ForeColor = Color.Red;
            }
            this.lbRightPosX.Text = string.Format("{0}", MainForm.rightPos_X[1]);
            if (MainForm.angleRight_X < -angleLimit || MainForm.angleRight_X > angleLimit)
            {
              this.lbAngleRightX.ForeColor = Color.Red;
            }
            this.lbAngleRightX.Text = string.Format("{0}°", MainForm.angleRight_X);
          }
        }
      }
      // The Y view supplies only index 1 of leftPos_Y/rightPos_Y and the Y angles; the Z labels
      // come from the X view alone.
      if (MainForm.cameraPreview_Y.fCount == 2)
      {
        if (MainForm.leftPos_Y[1] < -posLimit || MainForm.leftPos_Y[1] > posLimit)
        {
          this.lbLeftPosY.ForeColor = Color.Red;
        }
        this.lbLeftPosY.Text = string.Format("{0}", MainForm.leftPos_Y[1]);
        if (MainForm.angleLeft_Y < -angleLimit || MainForm.angleLeft_Y > angleLimit)
        {
          this.lbAngleLeftY.ForeColor = Color.Red;
        }
        this.lbAngleLeftY.Text = string.Format("{0}°", MainForm.angleLeft_Y);
        if (MainForm.rightPos_Y[1] < -posLimit || MainForm.rightPos_Y[1] > posLimit)
        {
          this.lbRightPosY.ForeColor = Color.Red;
        }
        this.lbRightPosY.Text = string.Format("{0}", MainForm.rightPos_Y[1]);
        if (MainForm.angleRight_Y < -angleLimit || MainForm.angleRight_Y > angleLimit)
        {
          this.lbAngleRightY.ForeColor = Color.Red;
        }
        this.lbAngleRightY.Text = string.Format("{0}°", MainForm.angleRight_Y);
      }
      else if (MainForm.cameraPreview_Y.fCount == 0)
      {
        this.lbLeftPosY.Text = "无光纤!";
        this.lbLeftPosY.ForeColor = Color.Red;
        this.lbAngleLeftY.Text = "";
        this.lbRightPosY.Text = "无光纤!";
        this.lbRightPosY.ForeColor = Color.Red;
        this.lbAngleRightY.Text = "";
      }
      else if (MainForm.cameraPreview_Y.fCount == 1)
      {
        if (MainForm.cameraPreview_Y.leftOrRight == 0)
        {
          if (MainForm.leftPos_Y[1] < -posLimit || MainForm.leftPos_Y[1] > posLimit)
          {
            this.lbLeftPosY.ForeColor = Color.Red;
          }
          this.lbLeftPosY.Text = string.Format("{0}", MainForm.leftPos_Y[1]);
          if (MainForm.angleLeft_Y < -angleLimit || MainForm.angleLeft_Y > angleLimit)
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
          if (MainForm.rightPos_Y[1] < -posLimit || MainForm.rightPos_Y[1] > posLimit)
          {
            this.lbRightPosY.ForeColor = Color.Red;
          }
          this.lbRightPosY.Text = string.Format("{0}", MainForm.rightPos_Y[1]);
          if (MainForm.angleRight_Y < -angleLimit || MainForm.angleRight_Y > angleLimit)
          {
            this.lbAngleRightY.ForeColor = Color.Red;
          }
          this.lbAngleRightY.Text = string.Format("{0}°", MainForm.angleRight_Y);
        }
      }
      // Cut angles are cleared only when both views see no fiber. Otherwise the same-side cases
      // run first and the two-fiber case last, and if the views disagree on side without both
      // having two fibers, both labels keep their previous text.
      if (MainForm.cameraPreview_X.fCount == 0 && MainForm.cameraPreview_Y.fCount == 0)
      {
        this.lbCutAngleLeft.Text = "";
        this.lbCutAngleRight.Text = "";
      }
      else
      {
        if (MainForm.cameraPreview_X.leftOrRight == 0 && MainForm.cameraPreview_Y.leftOrRight == 0)
        {
          this.lbCutAngleLeft.Text = string.Format("{0}°", MainForm.cutAngleLeft);
          this.lbCutAngleRight.Text = "";
        }
        if (MainForm.cameraPreview_X.leftOrRight == 1 && MainForm.cameraPreview_Y.leftOrRight == 1)
        {
          this.lbCutAngleLeft.Text = "";
          this.lbCutAngleRight.Text = string.Format("{0}°", MainForm.cutAngleRight);
        }
        if (MainForm.cameraPreview_X.fCount == 2 && MainForm.cameraPreview_Y.fCount == 2)
        {
          this.lbCutAngleLeft.Text = string.Format("{0}°", MainForm.cutAngleLeft);
          this.lbCutAngleRight.Text = string.Format("{0}°", MainForm.cutAngleRight);
        }
      }
      // Format "0" rounds the heater position to a whole number; e.g. 12.6 shows as 13.
      this.lbPosArc.Text = MainForm.heaterPos.ToString("0");
    }
    // 定时器触发器
    private void timerText_Tick(object sender, EventArgs e)
    {
      // The shared splice message is copied to the text box on every tick.
      this.txtMessage.Text = MainForm.spliceMessage;
      // A moving axis paints its label's background pink (255,192,192) and an idle one white; X1
      // and Y1 map to the angle labels and the fixture Z axes to the Z position labels.
      if (MainForm.axisFixtureLeft.MoveStatus)
      {
        this.lbLeftPosZ.BackColor = Color.FromArgb(255, 192, 192);
      }
      else
      {
        this.lbLeftPosZ.BackColor = Color.White;
      }
      if (MainForm.fixtureLeft_X.MoveStatus)
      {
        this.lbLeftPosX.BackColor = Color.FromArgb(255, 192, 192);
      }
      else
      {
        this.lbLeftPosX.BackColor = Color.White;
      }
      if (MainForm.fixtureLeft_Y.MoveStatus)
      {
        this.lbLeftPosY.BackColor = Color.FromArgb(255, 192, 192);
      }
      else
      {
        this.lbLeftPosY.BackColor = Color.White;
      }
      if (MainForm.fixtureLeft_X1.MoveStatus)
      {
        this.lbAngleLeftX.BackColor = Color.FromArgb(255, 192, 192);
      }
      else
      {
        this.lbAngleLeftX.BackColor = Color.White;
      }
      if (MainForm.fixtureLeft_Y1.MoveStatus)
      {
        this.lbAngleLeftY.BackColor = Color.FromArgb(255, 192, 192);
      }
      else
      {
        this.lbAngleLeftY.BackColor = Color.White;
      }
      if (MainForm.axisFixtureRight.MoveStatus)
      {
        this.lbRightPosZ.BackColor = Color.FromArgb(255, 192, 192);
      }
      else
      {
        this.lbRightPosZ.BackColor = Color.White;
      }
      if (MainForm.fixtureRight_X.MoveStatus)
      {
        this.lbRightPosX.BackColor = Color.FromArgb(255, 192, 192);
      }
      else
      {
        this.lbRightPosX.BackColor = Color.White;
      }
      if (MainForm.fixtureRight_Y.MoveStatus)
      {
        this.lbRightPosY.BackColor = Color.FromArgb(255, 192, 192);
      }
      else
      {
        this.lbRightPosY.BackColor = Color.White;
      }
      if (MainForm.fixtureRight_X1.MoveStatus)
      {
        this.lbAngleRightX.BackColor = Color.FromArgb(255, 192, 192);
      }
      else
      {
        this.lbAngleRightX.BackColor = Color.White;
      }
      if (MainForm.fixtureRight_Y1.MoveStatus)
      {
        this.lbAngleRightY.BackColor = Color.FromArgb(255, 192, 192);
      }
      else
      {
        this.lbAngleRightY.BackColor = Color.White;
      }
      if (MainForm.axisHeater_Z.MoveStatus)
      {
        this.lbPosArc.BackColor = Color.FromArgb(255, 192, 192);
      }
      else
      {
        this.lbPosArc.BackColor = Color.White;
      }
      // When the heater is off, the format "--" has no digit placeholder, so dashes show instead
      // of the power reading.
      if (MainForm.heater.HeatStatus)
      {
        this.lbHeaterPower.Text = MainForm.heaterNowPower.ToString("0.0");
      }
      else
      {
        this.lbHeaterPower.Text = MainForm.heaterNowPower.ToString("--");
      }
      // While ledStatus is true the button is red and reads LED OFF; otherwise it is lime and
      // reads LED ON.
      if (MainForm.ledStatus)
      {
        this.btnLedSwitch.BackColor = Color.Red;
        this.btnLedSwitch.Text = "LED OFF";
      }
      else
      {
        this.btnLedSwitch.BackColor = Color.Lime;
        this.btnLedSwitch.Text = "LED ON";
      }
      // The limit message is cleared only when all four fixture limit flags and the heater Z flag
      // are true; the early return skips the assignment below, which otherwise shows limitMessage.
      if (this.limit_left_Z && this.limit_left_XY && this.limit_right_Z && this.limit_right_XY)
      {
        if (this.limit_heater_Z)
        {
          this.lbLimitMessage.Text = "";
          return;
        }
      }
      this.lbLimitMessage.Text = this.limitMessage;
    }
  }
}
