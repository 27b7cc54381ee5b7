/*
 * Handles the main form's buttons for a fiber-splicing rig: motor jogging, heater and laser
 * control, the LED, and multi-step sequences such as splicing, auto alignment, fiber finding and
 * gap setting. Long sequences run on a background thread stored in the shared runThread field, and
 * they report progress by resetting and then appending to spliceMessage. Some sequence buttons
 * abort a live runThread before starting. The find-fiber buttons for one side ignore the click
 * while runThread is alive, and several others simply replace it. Each manual axis group pairs a
 * mode button, which sets a moveModeStatus field to 0 or 1, with direction buttons. In mode 0 a
 * Click does a PointMove by the amount typed in the textbox. In mode 1 MouseDown starts a JogMove
 * and MouseUp stops it.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using MetroFramework.Forms;
using System.Management;

namespace 三电极熔接系统
{
    public partial class MainForm : MetroForm
    {
        // 整合步骤一：自动对齐，预热，推进，熔接，回拉
        private void btnSplice_Click(object sender, EventArgs e)
        {
            // An older sequence still running is aborted first, so only the newest sequence drives
            // the motors and writes spliceMessage; runThread is the same field used by every other
            // sequence button here.
            if (runThread != null && runThread.IsAlive)
            {
                runThread.Abort();
            }
            // The whole splice runs off the UI thread so the sleeps below do not freeze the form;
            // the steps are issued strictly in the order written.
            runThread = new Thread(() =>
            {
                // Assigning with = wipes the previous run's log; every later step appends with +=,
                // so the text grows as the sequence advances.
                spliceMessage = "开始熔接...\r\n";
                spliceMessage += "1. 自动对齐\r\n";
                AutoAlign();
                spliceMessage += "2. 预热\r\n";
                // The heater is sent to motorParameter.HeatPos before the laser is opened for
                // preheating.
                HeatPos heatPos = new HeatPos() { HeatPos_Z = motorParameter.HeatPos };
                heatPos.Excute();
                OpenLaser Preheat = new OpenLaser() { LaserPower = select_spliceParameter.PrefusePower };
                Preheat.Excute();
                // PrefuseTime is treated as seconds and scaled to milliseconds, e.g. 1.5 becomes
                // 1500 ms; the int cast drops any fraction of a millisecond.
                Thread.Sleep((int)(select_spliceParameter.PrefuseTime*1000));
                spliceMessage += "3. 推进\r\n";
                // This one ChangeLaser object is reused for the push, fuse and pull power levels
                // by resetting LaserPower and calling Excute again each time.
                ChangeLaser Push = new ChangeLaser() { LaserPower = select_spliceParameter.PushPower };
                Push.Excute();
                // PushDist is split evenly between the two holders, which move in opposite
                // directions; e.g. PushDist 20 gives left +10 and right −10, both at PushVel.
                double moveDist = select_spliceParameter.PushDist / 2.0;
                double moveVel = select_spliceParameter.PushVel;
                AdvanceDouble advanceDouble = new AdvanceDouble()
                {
                    LeftMoveDist = moveDist,
                    LeftMoveSpeed = moveVel,
                    RightMoveDist = -moveDist,
                    RightMoveSpeed = moveVel,
                    TensionSwitch = false,
                    TensionLimit = 10,
                };
                // The same AdvanceDouble object is reused for the pull step below, so
                // TensionSwitch and TensionLimit keep the values set here.
                advanceDouble.Excute();
                spliceMessage += "4. 熔接\r\n";
                // The fuse step raises the laser to FusePower and then holds for FuseTime through
                // a WaitCommand; unlike PrefuseTime, this value is handed over without any
                // conversion.
                Push.LaserPower = select_spliceParameter.FusePower;
                Push.Excute();
                WaitCommand stay = new WaitCommand() { WaitTime = select_spliceParameter.FuseTime };
                stay.Excute();
                spliceMessage += "5. 回拉\r\n";
                Push.LaserPower = select_spliceParameter.PullPower;
                Push.Excute();
                // The pull reverses the push signs: e.g. PullDist 6 gives left −3 and right +3, at
                // PullVel.
                moveDist = select_spliceParameter.PullDist / 2.0;
                moveVel = select_spliceParameter.PullVel;
                advanceDouble.LeftMoveDist = -moveDist;
                advanceDouble.LeftMoveSpeed = moveVel;
                advanceDouble.RightMoveDist = moveDist;
                advanceDouble.RightMoveSpeed = moveVel;
                advanceDouble.Excute();
                spliceMessage += "6. 停止放电并火头复位\r\n";
                // The laser is closed before the heater is sent back to ResetPos_Heater at
                // MaxVel_Heater.
                CloseLaser closeLaser = new CloseLaser();
                closeLaser.Excute();
                HeaterReset heaterReset = new HeaterReset() { HeaterResetPos = motorParameter.ResetPos_Heater, MaxVel=motorParameter.MaxVel_Heater };
                heaterReset.Excute();
                spliceMessage += "熔接完成\r\n";
            });
            runThread.Start();
        }

        // 整合步骤二：自动对齐
        private void btnAutoAlign_Click(object sender, EventArgs e)
        {
            // This uses the same abort-then-replace pattern as the splice button, but it runs only
            // the AutoAlign step and logs its start and finish.
            if (runThread != null && runThread.IsAlive)
            {
                runThread.Abort();
            }
            runThread = new Thread(() =>
            {
                spliceMessage = "自动对齐开始...\r\n";
                AutoAlign();
                spliceMessage += "自动对齐完成！\r\n";
            });
            runThread.Start();
        }

        // 左侧Z轴点动
        private void btnExcuteLeftZ_Click(object sender, EventArgs e)
        {
            // The mode toggle keys off the button caption, not the status field. When the caption
            // reads "点动" it sets status 1 and flips the caption; any other caption sets status 0.
            // Caption and field must therefore stay in step.
            if (btnExcuteLeftZ.Text == "点动")
            {
                moveModeStatus_Left_Z = 1;
                btnExcuteLeftZ.Text = "连续";
            }
            else
            {
                moveModeStatus_Left_Z = 0;
                btnExcuteLeftZ.Text = "点动";
            }
        }
        private void btnLeftUpZ_Click(object sender, EventArgs e)
        {
            // In mode 0 an unparsable textbox does nothing. The Z holders take the double amount
            // directly, with "up" sent as a negative distance.
            if (moveModeStatus_Left_Z == 0 && double.TryParse(tbLeftZ.Text, out double value))
            {
                double distant = -value;
                axisFixtureLeft.PointMove(distant);
            }
        }
        /// <summary>
        /// MouseDown and MouseUp act only in mode 1; a press starts an open-ended jog that lasts
        /// until the matching MouseUp calls Stop.
        /// </summary>
        private void btnLeftUpZ_MouseDown(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Left_Z == 1)
            {
                axisFixtureLeft.JogMove(-1);
            }
        }
        private void btnLeftUpZ_MouseUp(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Left_Z == 1)
            {
                axisFixtureLeft.Stop();
            }
        }
        /// <summary>
        /// "Down" on the left Z holder is the positive direction, matching JogMove(1) on press.
        /// </summary>
        private void btnLeftDownZ_Click(object sender, EventArgs e)
        {
            if (moveModeStatus_Left_Z == 0 && double.TryParse(tbLeftZ.Text, out double value))
            {
                double distant = value;
                axisFixtureLeft.PointMove(distant);
            }
        }
        private void btnLeftDownZ_MouseDown(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Left_Z == 1)
            {
                axisFixtureLeft.JogMove(1);
            }
        }
        private void btnLeftDownZ_MouseUp(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Left_Z == 1)
            {
                axisFixtureLeft.Stop();
            }
        }

        // 左侧C
        private void btnExcuteLeftX_Click(object sender, EventArgs e)
        {
            if (btnExcuteLeftX.Text == "点动")
            {
                moveModeStatus_Left_X = 1;
                btnExcuteLeftX.Text = "连续";
            }
            else
            {
                moveModeStatus_Left_X = 0;
                btnExcuteLeftX.Text = "点动";
            }
        }
        /// <summary>
        /// On the C axes the parsed value goes through Convert.ToInt32, which rounds to the nearest
        /// integer with ties to even (2.5 → 2, 3.5 → 4). Values outside the int range, or "NaN"
        /// accepted by TryParse, throw OverflowException.
        /// </summary>
        private void btnLeftUpX_Click(object sender, EventArgs e)
        {
            if (moveModeStatus_Left_X == 0 && double.TryParse(tbLeftX.Text, out double value))
            {
                int distant = -Convert.ToInt32(value);
                // Left X treats "up" as negative, both here and in its jog handler below; each
                // axis has its own sign convention, so check the pair before changing one.
                fixtureLeft_X.PointMove(distant, maxVel_card9016);
            }
        }
        private void btnLeftUpX_MouseDown(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Left_X == 1)
            {
                // The jog direction matches the sign used by the point move of the same button, so
                // both modes move the same way.
                fixtureLeft_X.JogMove(-1, maxVel_card9016);
            }
        }
        private void btnLeftUpX_MouseUp(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Left_X == 1)
            {
                fixtureLeft_X.Stop();
            }
        }
        private void btnLeftDownX_Click(object sender, EventArgs e)
        {
            if (moveModeStatus_Left_X == 0 && double.TryParse(tbLeftX.Text, out double value))
            {
                int distant = Convert.ToInt32(value);
                fixtureLeft_X.PointMove(distant, maxVel_card9016);
            }
        }
        private void btnLeftDownX_MouseDown(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Left_X == 1)
            {
                fixtureLeft_X.JogMove(1, maxVel_card9016);
            }
        }
        private void btnLeftDownX_MouseUp(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Left_X == 1)
            {
                fixtureLeft_X.Stop();
            }
        }
        /// <summary>
        /// The left Y group has its own mode field and caption, independent of left X, so one axis
        /// can jog while another is in point mode.
        /// </summary>
        private void btnExcuteLeftY_Click(object sender, EventArgs e)
        {
            if (btnExcuteLeftY.Text == "点动")
            {
                moveModeStatus_Left_Y = 1;
                btnExcuteLeftY.Text = "连续";
            }
            else
            {
                moveModeStatus_Left_Y = 0;
                btnExcuteLeftY.Text = "点动";
            }
        }
        private void btnLeftUpY_Click(object sender, EventArgs e)
        {
            // Left Y treats "up" as positive, the opposite of left X.
            if (moveModeStatus_Left_Y == 0 && double.TryParse(tbLeftY.Text, out double value))
            {
                int distant = Convert.ToInt32(value);
                fixtureLeft_Y.PointMove(distant, maxVel_card9016);
            }
        }
        private void btnLeftUpY_MouseDown(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Left_Y == 1)
            {
                fixtureLeft_Y.JogMove(1, maxVel_card9016);
            }
        }
        private void btnLeftUpY_MouseUp(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Left_Y == 1)
            {
                fixtureLeft_Y.Stop();
            }
        }
        private void btnLeftDownY_Click(object sender, EventArgs e)
        {
            if (moveModeStatus_Left_Y == 0 && double.TryParse(tbLeftY.Text, out double value))
            {
                // Left Y "down" is negative, consistent with JogMove(-1) on press.
                int distant = -Convert.ToInt32(value);
                fixtureLeft_Y.PointMove(distant, maxVel_card9016);
            }
        }
        private void btnLeftDownY_MouseDown(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Left_Y == 1)
            {
                fixtureLeft_Y.JogMove(-1, maxVel_card9016);
            }
        }
        private void btnLeftDownY_MouseUp(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Left_Y == 1)
            {
                fixtureLeft_Y.Stop();
            }
        }
        
        // 左侧E
        private void btnExcuteLeftX1_Click(object sender, EventArgs e)
        {
            // The left E axes (X1, Y1) follow the same mode scheme with their own fields
            // moveModeStatus_Left_X1 and _Y1.
            if (btnExcuteLeftX1.Text == "点动")
            {
                moveModeStatus_Left_X1 = 1;
                btnExcuteLeftX1.Text = "连续";
            }
            else
            {
                moveModeStatus_Left_X1 = 0;
                btnExcuteLeftX1.Text = "点动";
            }
        }
        private void btnLeftUpX1_Click(object sender, EventArgs e)
        {
            if (moveModeStatus_Left_X1 == 0 && double.TryParse(tbLeftX1.Text, out double value))
            {
                // Left X1 "up" is positive, while left Y1 below uses negative for "up".
                int distant = Convert.ToInt32(value);
                fixtureLeft_X1.PointMove(distant, maxVel_card9016);
            }
        }
        private void btnLeftUpX1_MouseDown(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Left_X1 == 1)
            {
                fixtureLeft_X1.JogMove(1, maxVel_card9016);
            }
        }
        private void btnLeftUpX1_MouseUp(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Left_X1 == 1)
            {
                fixtureLeft_X1.Stop();
            }
        }
        private void btnLeftDownX1_Click(object sender, EventArgs e)
        {
            if (moveModeStatus_Left_X1 == 0 && double.TryParse(tbLeftX1.Text, out double value))
            {
                int distant = -Convert.ToInt32(value);
                fixtureLeft_X1.PointMove(distant, maxVel_card9016);
            }
        }
        private void btnLeftDownX1_MouseDown(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Left_X1 == 1)
            {
                fixtureLeft_X1.JogMove(-1, maxVel_card9016);
            }
        }
        private void btnLeftDownX1_MouseUp(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Left_X1 == 1)
            {
                fixtureLeft_X1.Stop();
            }
        }
        private void btnExcuteLeftY1_Click(object sender, EventArgs e)
        {
            if (btnExcuteLeftY1.Text == "点动")
            {
                moveModeStatus_Left_Y1 = 1;
                btnExcuteLeftY1.Text = "连续";
            }
            else
            {
                moveModeStatus_Left_Y1 = 0;
                btnExcuteLeftY1.Text = "点动";
            }
        }
        private void btnLeftUpY1_Click(object sender, EventArgs e)
        {
            if (moveModeStatus_Left_Y1 == 0 && double.TryParse(tbLeftY1.Text, out double value))
            {
                // Left Y1 "up" is negative, the reverse of left Y.
                int distant = -Convert.ToInt32(value);
                fixtureLeft_Y1.PointMove(distant, maxVel_card9016);
            }
        }
        private void btnLeftUpY1_MouseDown(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Left_Y1 == 1)
            {
                fixtureLeft_Y1.JogMove(-1, maxVel_card9016);
            }
        }
        private void btnLeftUpY1_MouseUp(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Left_Y1 == 1)
            {
                fixtureLeft_Y1.Stop();
            }
        }
        private void btnLeftDownY1_Click(object sender, EventArgs e)
        {
            if (moveModeStatus_Left_Y1 == 0 && double.TryParse(tbLeftY1.Text, out double value))
            {
                int distant = Convert.ToInt32(value);
                fixtureLeft_Y1.PointMove(distant, maxVel_card9016);
            }
        }
        private void btnLeftDownY1_MouseDown(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Left_Y1 == 1)
            {
                fixtureLeft_Y1.JogMove(1, maxVel_card9016);
            }
        }
        private void btnLeftDownY1_MouseUp(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Left_Y1 == 1)
            {
                fixtureLeft_Y1.Stop();
            }
        }

        // 右侧Z轴点动
        private void btnExcuteRightZ_Click(object sender, EventArgs e)
        {
            // The right Z holder mirrors the left one: the same captions, and up is negative and
            // down positive.
            if (btnExcuteRightZ.Text == "点动")
            {
                moveModeStatus_Right_Z = 1;
                btnExcuteRightZ.Text = "连续";
            }
            else
            {
                moveModeStatus_Right_Z = 0;
                btnExcuteRightZ.Text = "点动";
            }
        }
        private void btnRightUpZ_Click(object sender, EventArgs e)
        {
            if (moveModeStatus_Right_Z == 0 && double.TryParse(tbRightZ.Text, out double value))
            {
                // The amount is passed as a double, with no integer conversion, as on the left Z
                // holder.
                double distant = -value;
                axisFixtureRight.PointMove(distant);
            }
        }
        private void btnRightUpZ_MouseDown(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Right_Z == 1)
            {
                axisFixtureRight.JogMove(-1);
            }
        }
        private void btnRightUpZ_MouseUp(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Right_Z == 1)
            {
                axisFixtureRight.Stop();
            }
        }
        private void btnRightDownZ_Click(object sender, EventArgs e)
        {
            if (moveModeStatus_Right_Z == 0 && double.TryParse(tbRightZ.Text, out double value))
            {
                double distant = value;
                axisFixtureRight.PointMove(distant);
            }
        }
        private void btnRightDownZ_MouseDown(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Right_Z == 1)
            {
                axisFixtureRight.JogMove(1);
            }
        }
        private void btnRightDownZ_MouseUp(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Right_Z == 1)
            {
                axisFixtureRight.Stop();
            }
        }

        // 右侧C
        private void btnExcuteRightX_Click(object sender, EventArgs e)
        {
            if (btnExcuteRightX.Text == "点动")
            {
                moveModeStatus_Right_X = 1;
                btnExcuteRightX.Text = "连续";
            }
            else
            {
                moveModeStatus_Right_X = 0;
                btnExcuteRightX.Text = "点动";
            }
        }
        /// <summary>
        /// Right X "up" is positive, the opposite of left X.
        /// </summary>
        private void btnRightUpX_Click(object sender, EventArgs e)
        {
            if (moveModeStatus_Right_X == 0 && double.TryParse(tbRightX.Text, out double value))
            {
                int distant = Convert.ToInt32(value);
                fixtureRight_X.PointMove(distant, maxVel_card9016);
            }
        }
        private void btnRightUpX_MouseDown(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Right_X == 1)
            {
                fixtureRight_X.JogMove(1, maxVel_card9016);
            }
        }
        private void btnRightUpX_MouseUp(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Right_X == 1)
            {
                fixtureRight_X.Stop();
            }
        }
        private void btnRightDownX_Click(object sender, EventArgs e)
        {
            if (moveModeStatus_Right_X == 0 && double.TryParse(tbRightX.Text, out double value))
            {
                // This point move passes 0 as the second argument, where the other C-axis point
                // moves pass maxVel_card9016.
                int distant = -Convert.ToInt32(value);
                fixtureRight_X.PointMove(distant, 0);
            }
        }
        private void btnRightDownX_MouseDown(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Right_X == 1)
            {
                fixtureRight_X.JogMove(-1, maxVel_card9016);
            }
        }
        private void btnRightDownX_MouseUp(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Right_X == 1)
            {
                fixtureRight_X.Stop();
            }
        }
        private void btnExcuteRightY_Click(object sender, EventArgs e)
        {
            if (btnExcuteRightY.Text == "点动")
            {
                moveModeStatus_Right_Y = 1;
                btnExcuteRightY.Text = "连续";
            }
            else
            {
                moveModeStatus_Right_Y = 0;
                btnExcuteRightY.Text = "点动";
            }
        }
        private void btnRightUpY_Click(object sender, EventArgs e)
        {
            if (moveModeStatus_Right_Y == 0 && double.TryParse(tbRightY.Text, out double value))
            {
                // Right Y uses positive for "up", the same as left Y.
                int distant = Convert.ToInt32(value);
                fixtureRight_Y.PointMove(distant, maxVel_card9016);
            }
        }
        private void btnRightUpY_MouseDown(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Right_Y == 1)
            {
                fixtureRight_Y.JogMove(1, maxVel_card9016);
            }
        }
        private void btnRightUpY_MouseUp(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Right_Y == 1)
            {
                fixtureRight_Y.Stop();
            }
        }
        private void btnRightDownY_Click(object sender, EventArgs e)
        {
            if (moveModeStatus_Right_Y == 0 && double.TryParse(tbRightY.Text, out double value))
            {
                int distant = -Convert.ToInt32(value);
                fixtureRight_Y.PointMove(distant, maxVel_card9016);
            }
        }
        private void btnRightDownY_MouseDown(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Right_Y == 1)
            {
                fixtureRight_Y.JogMove(-1, maxVel_card9016);
            }
        }
        private void btnRightDownY_MouseUp(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Right_Y == 1)
            {
                fixtureRight_Y.Stop();
            }
        }

        // 右侧E
        private void btnExcuteRightX1_Click(object sender, EventArgs e)
        {
            // The right E axes keep separate mode fields, moveModeStatus_Right_X1 and _Y1.
            if (btnExcuteRightX1.Text == "点动")
            {
                moveModeStatus_Right_X1 = 1;
                btnExcuteRightX1.Text = "连续";
            }
            else
            {
                moveModeStatus_Right_X1 = 0;
                btnExcuteRightX1.Text = "点动";
            }
        }
        private void btnRightUpX1_Click(object sender, EventArgs e)
        {
            if (moveModeStatus_Right_X1 == 0 && double.TryParse(tbRightX1.Text, out double value))
            {
                // Right X1 "up" is negative, the reverse of left X1.
                int distant = -Convert.ToInt32(value);
                fixtureRight_X1.PointMove(distant, maxVel_card9016);
            }
        }
        private void btnRightUpX1_MouseDown(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Right_X1 == 1)
            {
                fixtureRight_X1.JogMove(-1, maxVel_card9016);
            }
        }
        private void btnRightUpX1_MouseUp(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Right_X1 == 1)
            {
                fixtureRight_X1.Stop();
            }
        }
        private void btnRightDownX1_Click(object sender, EventArgs e)
        {
            if (moveModeStatus_Right_X1 == 0 && double.TryParse(tbRightX1.Text, out double value))
            {
                int distant = Convert.ToInt32(value);
                fixtureRight_X1.PointMove(distant, maxVel_card9016);
            }
        }
        private void btnRightDownX1_MouseDown(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Right_X1 == 1)
            {
                fixtureRight_X1.JogMove(1, maxVel_card9016);
            }
        }
        private void btnRightDownX1_MouseUp(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Right_X1 == 1)
            {
                fixtureRight_X1.Stop();
            }
        }
        private void btnExcuteRightY1_Click(object sender, EventArgs e)
        {
            if (btnExcuteRightY1.Text == "点动")
            {
                moveModeStatus_Right_Y1 = 1;
                btnExcuteRightY1.Text = "连续";
            }
            else
            {
                moveModeStatus_Right_Y1 = 0;
                btnExcuteRightY1.Text = "点动";
            }
        }
        private void btnRightUpY1_Click(object sender, EventArgs e)
        {
            if (moveModeStatus_Right_Y1 == 0 && double.TryParse(tbRightY1.Text, out double value))
            {
                // Right Y1 "up" is negative, the same as left Y1.
                int distant = -Convert.ToInt32(value);
                fixtureRight_Y1.PointMove(distant, maxVel_card9016);
            }
        }
        private void btnRightUpY1_MouseDown(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Right_Y1 == 1)
            {
                fixtureRight_Y1.JogMove(-1, maxVel_card9016);
            }
        }
        private void btnRightUpY1_MouseUp(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Right_Y1 == 1)
            {
                fixtureRight_Y1.Stop();
            }
        }
        private void btnRightDownY1_Click(object sender, EventArgs e)
        {
            if (moveModeStatus_Right_Y1 == 0 && double.TryParse(tbRightY1.Text, out double value))
            {
                int distant = Convert.ToInt32(value);
                fixtureRight_Y1.PointMove(distant, maxVel_card9016);
            }
        }
        private void btnRightDownY1_MouseDown(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Right_Y1 == 1)
            {
                fixtureRight_Y1.JogMove(1, maxVel_card9016);
            }
        }
        private void btnRightDownY1_MouseUp(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Right_Y1 == 1)
            {
                fixtureRight_Y1.Stop();
            }
        }

        // 电弧控制
        private void btnMoveModeArc_Click(object sender, EventArgs e)
        {
            // The heater Z axis has its own mode field moveModeStatus_Arc, toggled by caption like
            // the holder axes.
            if (btnMoveModeArc.Text == "点动")
            {
                moveModeStatus_Arc = 1;
                btnMoveModeArc.Text = "连续";
            }
            else
            {
                moveModeStatus_Arc = 0;
                btnMoveModeArc.Text = "点动";
            }
        }
        private void btnArcLeft_Click(object sender, EventArgs e)
        {
            // Both arc buttons read the same textbox tbArcDist; "left" is the negative direction
            // and "right" the positive.
            if (moveModeStatus_Arc == 0 && double.TryParse(tbArcDist.Text, out double value))
            {
                double distant = -value;
                axisHeater_Z.PointMove(distant);
            }
        }
        private void btnArcRight_Click(object sender, EventArgs e)
        {
            if (moveModeStatus_Arc == 0 && double.TryParse(tbArcDist.Text, out double value))
            {
                double distant = value;
                axisHeater_Z.PointMove(distant);
            }
        }
        private void btnArcLeft_MouseDown(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Arc == 1)
            {
                // A jog starts only if the heater axis reports it is not moving, so a press during
                // a move is ignored. MouseUp still calls Stop in mode 1, which also ends that
                // other move.
                if (!axisHeater_Z.MoveStatus)
                {
                    axisHeater_Z.JogMove(-1);
                }
            }
        }
        private void btnArcLeft_MouseUp(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Arc == 1)
            {
                axisHeater_Z.Stop();
            }
        }
        private void btnArcRight_MouseDown(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Arc == 1)
            {
                if (!axisHeater_Z.MoveStatus)
                {
                    axisHeater_Z.JogMove(1);
                }
            }
        }
        private void btnArcRight_MouseUp(object sender, MouseEventArgs e)
        {
            if (moveModeStatus_Arc == 1)
            {
                axisHeater_Z.Stop();
            }
        }

        // 激光控制
        private void btnHeaterSwitch_Click(object sender, EventArgs e)
        {
            // The numeric box is checked only against the upper bound 100. A larger value shows a
            // warning and resets the box to 0 without touching the heater.
            double currentHeaterPower = Convert.ToDouble(nudHeatPower.Value);
            if (currentHeaterPower > 100)
            {
                MessageBox.Show("电极放电功率设置范围为 0 ~ 100！请重新输入！", "警告");
                nudHeatPower.Value = 0;
            }
            else
            {
                // The command objects are built on the UI thread and captured by the lambda. This
                // handler replaces runThread without checking whether it is still alive.
                HeatPos heatPos = new HeatPos() { HeatPos_Z = motorParameter.HeatPos };
                OpenLaser Preheat = new OpenLaser() { LaserPower = currentHeaterPower };
                CloseLaser closeLaser = new CloseLaser();
                runThread = new Thread(() =>
                {
                    // The button acts as a toggle on heater.HeatStatus: if heating it closes the
                    // laser, otherwise it moves the heater to HeatPos and then opens at the chosen
                    // power.
                    if (heater.HeatStatus)
                    {
                        closeLaser.Excute();
                    }
                    else
                    {
                        heatPos.Excute();
                        Preheat.Excute();
                    }
                });
                runThread.Start();
            }
        }
        private void btnChangeHeaterPower_Click(object sender, EventArgs e)
        {
            // A power change takes effect only while heating; it calls Open again with the box
            // value, and no range check is made here.
            if (heater.HeatStatus)
            {
                double currentHeaterPower = (double)nudHeatPower.Value;
                heater.Open(currentHeaterPower);
            }
        }
        private void btnAddPower_Click(object sender, EventArgs e)
        {
            if (heater.HeatStatus)
            {
                // The step is taken from heaterNowPower, not from the numeric box, so e.g. 30
                // becomes 31; the box value is left unchanged.
                double currentHeaterPower = heaterNowPower + 1;
                heater.Open(currentHeaterPower);
            }
        }
        private void btnReducePower_Click(object sender, EventArgs e)
        {
            if (heater.HeatStatus)
            {
                double currentHeaterPower = heaterNowPower - 1;
                heater.Open(currentHeaterPower);
            }
        }

        // 开关灯
        private void btnLedSwitch_Click(object sender, EventArgs e)
        {
            // Turning the LED off first saves both cameras' current exposures, then sets each to
            // the fixed value 63860 and closes the LED. Turning it on restores the saved values,
            // so an off must come before an on for those fields to hold real readings.
            if (ledStatus)
            {
                cameraExposure_X = camera_X.GetExposure();
                cameraExposure_Y = camera_Y.GetExposure();
                camera_X.SetExposure(63860);
                camera_Y.SetExposure(63860);
                heater.CloseLed();
            }
            else
            {
                heater.OpenLed();
                camera_X.SetExposure(cameraExposure_X);
                camera_Y.SetExposure(cameraExposure_Y);
            }
        }

        // 自动找光纤
        private void btnFindFiberLeft_Click(object sender, EventArgs e)
        {
            // Finding a fiber on one side starts only when no sequence is running; a click while
            // runThread is alive is silently ignored.
            if (runThread == null || !runThread.IsAlive)
            {
                runThread = new Thread(() =>
                {
                    FindFiberLeft findFiberLeft = new FindFiberLeft();
                    findFiberLeft.Excute();
                });
                runThread.Start();
            }
        }
        private void btnFindFiberRight_Click(object sender, EventArgs e)
        {
            if (runThread == null || !runThread.IsAlive)
            {
                runThread = new Thread(() =>
                {
                    FindFiberRight findFiberRight = new FindFiberRight();
                    findFiberRight.Excute();
                });
                runThread.Start();
            }
        }
        private void btnFindFiberAll_Click(object sender, EventArgs e)
        {
            // The all-fibers search replaces runThread unconditionally and resets spliceMessage,
            // without the alive check used by the one-sided buttons.
            runThread = new Thread(() =>
            {
                spliceMessage = "开始寻找光纤...\r\n";
                FindFiber findFiber = new FindFiber();
                findFiber.Excute();
                spliceMessage += "寻找光纤完成！\r\n";
            });
            runThread.Start();
        }

        // 回到最大间距
        private void btnMaxSpace_Click(object sender, EventArgs e)
        {
            runThread = new Thread(() =>
            {
                spliceMessage = "等待Z轴到达最大间距...\r\n";
                // Both Z holders jog in the positive direction at MaxSpaceVel until they stop by
                // themselves; no Stop call is issued here.
                axisFixtureLeft.JogMove(1, motorParameter.MaxSpaceVel);
                axisFixtureRight.JogMove(1, motorParameter.MaxSpaceVel);
                // The one-second wait gives the axes time to start before polling, since the loop
                // exits as soon as both report not moving.
                Thread.Sleep(1000);
                while (true)
                {
                    // Polling every 200 ms continues until both left and right report MoveStatus
                    // false; if either never stops, the thread stays in this loop.
                    if (!axisFixtureLeft.MoveStatus && !axisFixtureRight.MoveStatus)
                    {
                        break;
                    }
                    Thread.Sleep(200);
                }
                Thread.Sleep(1000);
                // After both stop, each holder backs off by 100, and its position is stored as a
                // distance by dividing by its DistToPos.
                axisFixtureLeft.PointMove(-100);
                axisFixtureRight.PointMove(-100);
                // For example, a Position of 5000 with a DistToPos of 10 stores 500. The value is
                // read right after PointMove is issued.
                maxPos_left = axisFixtureLeft.Position / axisFixtureLeft.DistToPos;
                maxPos_right = axisFixtureRight.Position / axisFixtureRight.DistToPos;
                spliceMessage += "最大间距完成\r\n";
            });
            runThread.Start();
        }

        // 间距调整
        private void btnPrefuseGap_Click(object sender, EventArgs e)
        {
            // The pre-fuse gap is split between the holders around the fiber end offsets stored at
            // index 0.
            double Gap = select_spliceParameter.PreGap;
            double Vel = select_spliceParameter.PreGapVel;
            // 两根光纤端面偏移（一般为0）
            double fiber_distance = leftPos_X[0];
            double fiber_distance1 = rightPos_X[0];
            // This simplifies to Gap/2 + leftPos_X[0]. With Gap 10, leftPos_X[0] 2 and
            // rightPos_X[0] −1, the left moves 7 and the right moves 6, both at PreGapVel.
            double distant_left = -(0.0 - Gap / 2.0 - fiber_distance);
            double distant_right = Gap / 2.0 - fiber_distance1;
            // Both moves are issued directly on the UI thread, with no wait for completion and no
            // check of runThread.
            axisFixtureLeft.PointMove(distant_left, Vel);
            axisFixtureRight.PointMove(distant_right, Vel);
        }
        private void btnAlignXY_Click(object sender, EventArgs e)
        {
            if (runThread != null && runThread.IsAlive)
            {
                runThread.Abort();
            }
            runThread = new Thread(() =>
            {
                // fCount selects the action. With 0 nothing happens. With 1, leftOrRight picks the
                // left (0) or right (1) alignment. With 2, both sides are aligned. Any other
                // positive count skips the alignment but still waits below.
                if (cameraPreview_X.fCount > 0)
                {
                    if (cameraPreview_X.fCount == 1)
                    {
                        if (cameraPreview_X.leftOrRight == 0)
                        {
                            LeftAlignXY(motorParameter.MaxVel_9016);
                        }
                        if (cameraPreview_X.leftOrRight == 1)
                        {
                            RightAlignXY(motorParameter.MaxVel_9016);
                        }
                    }
                    else if (cameraPreview_X.fCount == 2)
                    {
                        LeftAlignXY(motorParameter.MaxVel_9016);
                        RightAlignXY(motorParameter.MaxVel_9016);
                    }
                    // The thread stays alive until all four XY fixture axes report stopped,
                    // polling every 500 ms. During that time the one-sided find-fiber buttons
                    // ignore clicks.
                    while (true)
                    {
                        if (!fixtureLeft_X.MoveStatus && !fixtureLeft_Y.MoveStatus && !fixtureRight_X.MoveStatus && !fixtureRight_Y.MoveStatus)
                        {
                            break;
                        }
                        Thread.Sleep(500);
                    }
                }
            });
            runThread.Start();
        }
        private void btnAlignXY1_Click(object sender, EventArgs e)
        {
            if (runThread != null && runThread.IsAlive)
            {
                runThread.Abort();
            }
            // This mirrors the XY alignment above but calls the XY1 variants and waits on all
            // eight fixture axes, including X1 and Y1 on both sides.
            runThread = new Thread(() =>
            {
                if (cameraPreview_X.fCount > 0)
                {
                    if (cameraPreview_X.fCount == 1)
                    {
                        if (cameraPreview_X.leftOrRight == 0)
                        {
                            LeftAlignXY1(motorParameter.MaxVel_9016);
                        }
                        if (cameraPreview_X.leftOrRight == 1)
                        {
                            RightAlignXY1(motorParameter.MaxVel_9016);
                        }
                    }
                    else if (cameraPreview_X.fCount == 2)
                    {
                        LeftAlignXY1(motorParameter.MaxVel_9016);
                        RightAlignXY1(motorParameter.MaxVel_9016);
                    }
                    while (true)
                    {
                        if (!fixtureLeft_X.MoveStatus && !fixtureLeft_Y.MoveStatus && !fixtureRight_X.MoveStatus && !fixtureRight_Y.MoveStatus && !fixtureLeft_X1.MoveStatus && !fixtureLeft_Y1.MoveStatus && !fixtureRight_X1.MoveStatus && !fixtureRight_Y1.MoveStatus)
                        {
                            break;
                        }
                        Thread.Sleep(500);
                    }
                }
            });
            runThread.Start();
        }
        private void btnFuseGap_Click(object sender, EventArgs e)
        {
            // This uses the same formula as the pre-fuse gap, with FuseGap and FuseGapVel. For
            // example, Gap 4 with both offsets 0 gives left +2 and right +2.
            double Gap = select_spliceParameter.FuseGap;
            double Vel = select_spliceParameter.FuseGapVel;
            // 两根光纤端面偏移（一般为0）
            double fiber_distance = leftPos_X[0];
            double fiber_distance1 = rightPos_X[0];
            double distant_left = -(0.0 - Gap / 2.0 - fiber_distance);
            double distant_right = Gap / 2.0 - fiber_distance1;
            axisFixtureLeft.PointMove(distant_left, Vel);
            axisFixtureRight.PointMove(distant_right, Vel);
        }
        private void btnFineXY_Click(object sender, EventArgs e)
        {
            if (runThread != null && runThread.IsAlive)
            {
                runThread.Abort();
            }
            // The fine alignment skips the fCount checks here and always calls both sides at
            // FineVel. LeftAlignXY still applies its own fCount and leftOrRight test before
            // moving.
            runThread = new Thread(() =>
            {
                LeftAlignXY(motorParameter.FineVel);
                RightAlignXY(motorParameter.FineVel);
                while (true)
                {
                    if (!fixtureLeft_X.MoveStatus && !fixtureLeft_Y.MoveStatus && !fixtureRight_X.MoveStatus && !fixtureRight_Y.MoveStatus)
                    {
                        break;
                    }
                    Thread.Sleep(500);
                }
            });
            runThread.Start();
        }
        /// <summary>
        /// This is static, so it uses static fixture and camera fields, and it defaults to a speed
        /// of 500 when none is given. It does nothing if either left X or Y is already moving.
        /// </summary>
        public static void LeftAlignXY(double maxVel = 500)
        {
            if (!fixtureLeft_X.MoveStatus && !fixtureLeft_Y.MoveStatus)
            {
                // The move is made only when the preview sees two fibers or reports the left side
                // (leftOrRight 0).
                if (cameraPreview_X.fCount == 2 || cameraPreview_X.leftOrRight == 0)
                {
                    // Index 1 of leftPos_X and leftPos_Y is used as the alignment offset, while
                    // index 0 serves the gap buttons. Each is rounded to int: for example, 3.5
                    // becomes 4.
                    int distant_X = Convert.ToInt32(leftPos_X[1]);
                    // The Y offset is negated before rounding, so a leftPos_Y[1] of 12.6 becomes a
                    // move of −13.
                    int distant_Y = Convert.ToInt32(-leftPos_Y[1]);
                    fixtureLeft_X.PointMove(distant_X, maxVel);
                    fixtureLeft_Y.PointMove(distant_Y, maxVel);
                }
            }
        }
    }
}
