/*
 * Reads status frames from the motion board over a serial port, watches the limit switches of the
 * fixture, electrode and heater axes, and turns four buttons into paired moves of the two fixture
 * Z axes. timerGetPortData_Elapsed takes one 87-byte frame from spControl, with MatchData finding
 * where it starts, and passes fixed 6-byte slices to each axis object's ReadData.
 * timerLimit_Elapsed runs on its own timer and reads PositiveStatus and NegativeStatus from the
 * same axis objects to set the limit_* flags and limitMessage. The button handlers check
 * MoveStatus, parse tbDist and call PointMove on axisFixtureLeft and axisFixtureRight, and Dispose
 * releases the form's components.
 */
using MetroFramework.Forms;
using System;
using System.IO.Ports;
using System.Management;
using System.Timers;
using System.Windows.Forms;

namespace 三电极熔接系统
{
    public partial class MainForm : MetroForm
    {
        /// <summary>
        /// Each limit_* flag is true while its axes show no tripped switch and false otherwise.
        /// When several switches are tripped in one pass, limitMessage keeps the text of the last
        /// one checked, in the order left Z, left X, Y, θX, θY, then right Z and the right axes,
        /// then the electrode. For example, with left Z positive and electrode negative both
        /// tripped, the electrode text remains. limitMessage is only written when a switch is
        /// tripped, so it keeps its last text after all switches clear.
        /// </summary>
        private void timerLimit_Elapsed(object sender, ElapsedEventArgs e)
        {
            //判断限位是否触发
            if (axisFixtureLeft.PositiveStatus || axisFixtureLeft.NegativeStatus)
            {
                if (axisFixtureLeft.PositiveStatus)
                {
                    limit_left_Z = false;
                    limitMessage = "左 Z轴 正限位 触发";
                }
                // If both switches of an axis report at once, the negative check runs second and
                // its message is the one kept.
                if (axisFixtureLeft.NegativeStatus)
                {
                    limit_left_Z = false;
                    limitMessage = "左 Z轴 负限位 触发";
                }

            }
            else
            {
                limit_left_Z = true;
            }

            // limit_left_XY is shared by X, Y, θX and θY: the X check sets it, and any tripped
            // switch of the four clears it.
            if (fixtureLeft_X.PositiveStatus || fixtureLeft_X.NegativeStatus)
            {
                if (fixtureLeft_X.PositiveStatus)
                {
                    limit_left_XY = false;
                    limitMessage = "左 X轴 正限位 触发";
                }
                if (fixtureLeft_X.NegativeStatus)
                {
                    limit_left_XY = false;
                    limitMessage = "左 X轴 负限位 触发";
                }
            }
            else
            {
                limit_left_XY = true;
            }

            if (fixtureLeft_Y.PositiveStatus || fixtureLeft_Y.NegativeStatus)
            {
                if (fixtureLeft_Y.PositiveStatus)
                {
                    limit_left_XY = false;
                    limitMessage = "左 Y轴 正限位 触发";
                }
                if (fixtureLeft_Y.NegativeStatus)
                {
                    limit_left_XY = false;
                    limitMessage = "左 Y轴 负限位 触发";
                }
            }

            if (fixtureLeft_X1.PositiveStatus || fixtureLeft_X1.NegativeStatus)
            {
                if (fixtureLeft_X1.PositiveStatus)
                {
                    limit_left_XY = false;
                    limitMessage = "左 θX轴 正限位 触发";
                }
                if (fixtureLeft_X1.NegativeStatus)
                {
                    limit_left_XY = false;
                    limitMessage = "左 θX轴 负限位 触发";
                }
            }

            // Example: left X clear and θY positive tripped. The X check sets limit_left_XY to
            // true, this check sets it to false, and the flag ends the pass false.
            if (fixtureLeft_Y1.PositiveStatus || fixtureLeft_Y1.NegativeStatus)
            {
                if (fixtureLeft_Y1.PositiveStatus)
                {
                    limit_left_XY = false;
                    limitMessage = "左 θY轴 正限位 触发";
                }
                if (fixtureLeft_Y1.NegativeStatus)
                {
                    limit_left_XY = false;
                    limitMessage = "左 θY轴 负限位 触发";
                }
            }

            if (axisFixtureRight.PositiveStatus || axisFixtureRight.NegativeStatus)
            {
                if (axisFixtureRight.PositiveStatus)
                {
                    limit_right_Z = false;
                    limitMessage = "右 Z轴 正限位 触发";
                }
                if (axisFixtureRight.NegativeStatus)
                {
                    limit_right_Z = false;
                    limitMessage = "右 Z轴 负限位 触发";
                }
            }
            else
            {
                limit_right_Z = true;
            }

            // limit_right_XY is shared by the four right-side axes in the same way.
            if (fixtureRight_X.PositiveStatus || fixtureRight_X.NegativeStatus)
            {
                if (fixtureRight_X.PositiveStatus)
                {
                    limit_right_XY = false;
                    limitMessage = "右 X轴 正限位 触发";
                }
                if (fixtureRight_X.NegativeStatus)
                {
                    limit_right_XY = false;
                    limitMessage = "右 X轴 负限位 触发";
                }
            }
            else
            {
                limit_right_XY = true;
            }

            if (fixtureRight_Y.PositiveStatus || fixtureRight_Y.NegativeStatus)
            {
                if (fixtureRight_Y.PositiveStatus)
                {
                    limit_right_XY = false;
                    limitMessage = "右 Y轴 正限位 触发";
                }
                if (fixtureRight_Y.NegativeStatus)
                {
                    limit_right_XY = false;
                    limitMessage = "右 Y轴 负限位 触发";
                }
            }

            if (fixtureRight_X1.PositiveStatus || fixtureRight_X1.NegativeStatus)
            {
                if (fixtureRight_X1.PositiveStatus)
                {
                    limit_right_XY = false;
                    limitMessage = "右 θX轴 正限位 触发";
                }
                if (fixtureRight_X1.NegativeStatus)
                {
                    limit_right_XY = false;
                    limitMessage = "右 θX轴 负限位 触发";
                }
            }

            if (fixtureRight_Y1.PositiveStatus || fixtureRight_Y1.NegativeStatus)
            {
                if (fixtureRight_Y1.PositiveStatus)
                {
                    limit_right_XY = false;
                    limitMessage = "右 θY轴 正限位 触发";
                }
                if (fixtureRight_Y1.NegativeStatus)
                {
                    limit_right_XY = false;
                    limitMessage = "右 θY轴 负限位 触发";
                }
            }

            // The electrode axis has its own flag. It is checked last, so its message replaces any
            // earlier one from the same pass.
            if (axisHeater_Z.PositiveStatus || axisHeater_Z.NegativeStatus)
            {
                if (axisHeater_Z.PositiveStatus)
                {
                    limit_heater_Z = false;
                    limitMessage = "电极左右 正限位 触发";
                }
                if (axisHeater_Z.NegativeStatus)
                {
                    limit_heater_Z = false;
                    limitMessage = "电极左右 负限位 触发";
                }
            }
            else
            {
                limit_heater_Z = true;
            }

        }

        private void timerGetPortData_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Nothing is read until a whole frame could be present. Fewer bytes stay in the port
            // buffer for a later tick.
            if (spControl.BytesToRead < 87)
                return;

            // Reads everything buffered, which may hold several frames or begin partway through
            // one.
            byte[] portReadBuf = new byte[spControl.BytesToRead];
            spControl.Read(portReadBuf, 0, portReadBuf.Length);

            // MatchData returns the start of the last complete frame in the buffer, so when data
            // has piled up only the newest frame is decoded.
            int frameHeadIndex = MatchData(portReadBuf);
            byte[] data = new byte[87];
            // The copy cannot overrun. MatchData returns either 0, and the buffer holds at least
            // 87 bytes, or i-86 with i at most Length-1.
            Array.Copy(portReadBuf, frameHeadIndex, data, 0, 87);

            //帧数据处理
            if (data[0] == 'L' && data[1] == ':' && data[86] == ';')
            {
                // Offsets after 'L:' are: left X, Y, θX, θY at 2, 8, 14, 20; right X, Y, θX, θY at
                // 28, 34, 40, 46; left, right and electrode Z at 54, 60, 66; heater at 80. Each
                // slice is 6 bytes. Bytes 26-27, 52-53 and 72-79 are not read here. The same
                // buffer is refilled before each ReadData call, so each call sees only its own
                // slice when it runs.
                byte[] readData = new byte[2 + 2 + 2];
                Array.Copy(data, 2, readData, 0, 6);
                fixtureLeft_X.ReadData(readData);

                Array.Copy(data, 8, readData, 0, 6);
                fixtureLeft_Y.ReadData(readData);

                Array.Copy(data, 14, readData, 0, 6);
                fixtureLeft_X1.ReadData(readData);

                Array.Copy(data, 20, readData, 0, 6);
                fixtureLeft_Y1.ReadData(readData);

                Array.Copy(data, 28, readData, 0, 6);
                fixtureRight_X.ReadData(readData);

                Array.Copy(data, 34, readData, 0, 6);
                fixtureRight_Y.ReadData(readData);

                Array.Copy(data, 40, readData, 0, 6);
                fixtureRight_X1.ReadData(readData);

                Array.Copy(data, 46, readData, 0, 6);
                fixtureRight_Y1.ReadData(readData);

                Array.Copy(data, 54, readData, 0, 6);
                axisFixtureLeft.ReadData(readData);

                Array.Copy(data, 60, readData, 0, 6);
                axisFixtureRight.ReadData(readData);

                Array.Copy(data, 66, readData, 0, 6);
                axisHeater_Z.ReadData(readData);

                Array.Copy(data, 80, readData, 0, 6);
                // The heater slice ends at byte 85, just before the ';' at 86.
                heater.ReadData(readData);
            }
        }

        /// <summary>
        /// Scans backward for an index i where arr[i] is ';' and the bytes 86 and 85 places earlier
        /// are 'L' and ':', then returns i-86. Example: 200 bytes with a frame at 100..186 and a
        /// partial frame after it. The first hit going down is i=186, so 100 is returned. With no
        /// hit it returns 0, and the caller's header check then rejects the copy.
        /// </summary>
        private int MatchData(byte[] arr)
        {
            int index = 0;
            for (int i = arr.Length - 1; i >= 0; i--)
            {
                // This guard keeps i-86 from going negative, so an array shorter than 87 bytes
                // never matches.
                if (i >= 86)
                {
                    if (arr[i] == ';' && arr[i - 86] == 'L' && arr[i - 86 + 1] == ':')
                    {
                        index = i - 86;
                        break;
                    }
                }
            }
            return index;
        }

        private void btnMerge_Click(object sender, EventArgs e)
        {
            // Moves are issued only when neither fixture Z axis is moving and the distance is a
            // number. Otherwise the click is ignored.
            if (!axisFixtureLeft.MoveStatus && !axisFixtureRight.MoveStatus && double.TryParse(tbDist.Text, out double dist))
            {
                // dist is parsed with the current culture, and a negative entry reverses every
                // move. Merge and Separate give both axes the same sign, while the all-left and
                // all-right handlers give them opposite signs.
                axisFixtureLeft.PointMove(-dist, 0);
                axisFixtureRight.PointMove(-dist, 0);
            }
        }

        private void btnSeparate_Click(object sender, EventArgs e)
        {
            if (!axisFixtureLeft.MoveStatus && !axisFixtureRight.MoveStatus && double.TryParse(tbDist.Text, out double dist))
            {
                // The reverse of Merge: both axes get +dist.
                axisFixtureLeft.PointMove(dist, 0);
                axisFixtureRight.PointMove(dist, 0);
            }
        }

        private void btnAllLeft_Click(object sender, EventArgs e)
        {
            if (!axisFixtureLeft.MoveStatus && !axisFixtureRight.MoveStatus && double.TryParse(tbDist.Text, out double dist))
            {
                // Left gets +dist and right gets -dist. btnAllRight_Click swaps the two signs.
                axisFixtureLeft.PointMove(dist, 0);
                axisFixtureRight.PointMove(-dist, 0);
            }
        }

        private void btnAllRight_Click(object sender, EventArgs e)
        {
            if (!axisFixtureLeft.MoveStatus && !axisFixtureRight.MoveStatus && double.TryParse(tbDist.Text, out double dist))
            {
                axisFixtureLeft.PointMove(-dist, 0);
                axisFixtureRight.PointMove(dist, 0);
            }
        }

        /// <summary>
        /// The body is empty, so calling it has no effect.
        /// </summary>
        public void Nothing()
        {
        }

        /// <summary>
        /// The designer's components container is released only when disposing is true, not on the
        /// finalizer path. base.Dispose runs in both cases, after the components are released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
