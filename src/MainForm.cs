/*
 * Runs the main window of a three-electrode fiber splicing station. Loading the form reads three
 * XML parameter files, or writes defaults when they are absent. Pressing start opens the motor
 * serial port, builds the axis objects, homes the heater on a worker thread, attaches two camera
 * previews and starts the polling timers. A background loop turns the previews' fiber positions
 * and angles into rounded physical values and a combined cut angle in shared static fields.
 * Closing the form saves the manual parameters, then stops the threads, timers and cameras;
 * StopAll and Reset use the axis objects InitialMotor creates, so they depend on start having run.
 */
using DVPCameraType;
using MetroFramework.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Management;
using System.Xml.Serialization;
using System.IO;
using System.Timers;
using System.IO.Ports;

namespace 三电极熔接系统
{
    public partial class MainForm : MetroForm
    {
        /* 串口发送数据函数
        * 参数 sp-串口对象，cmd-要发送的命令
        * 返回 无
        */
        public static void SendData(SerialPort sp, byte[] cmd)
        {
            // The whole command array is written from offset 0 with nothing added, so any framing
            // must already be in cmd; SerialPort.Write throws InvalidOperationException when the
            // port is not open.
            sp.Write(cmd, 0, cmd.Length);
        }

        //静态变量
        public static MainForm mainForm;                                        //主窗体

        /// <summary>
        /// Stays null until btnStartDevice_Click finds at least two cameras; Form1_FormClosing
        /// checks for null before stopping and disposing.
        /// </summary>
        public static CameraCreate camera_X;                                    //相机对象
        public static CameraCreate camera_Y;                                    //相机对象

        /// <summary>
        /// Written only by countPositionThread, rounded to two decimals; it keeps its last value
        /// while the X preview reports no fibers.
        /// </summary>
        public static double angleLeft_X;                                       //X轴相机左光纤角度
        public static double angleLeft_Y;                                       //Y轴相机左光纤角度
        public static double angleRight_X;                                      //X轴相机右光纤角度
        public static double angleRight_Y;                                      //Y轴相机右光纤角度
        /// <summary>
        /// In degrees, rounded to one decimal. It combines the X and Y previews' cut angles, as
        /// traced in countPositionThread.
        /// </summary>
        public static double cutAngleLeft;                                      //左光纤切割角度
        public static double cutAngleRight;                                     //右光纤切割角度

        /// <summary>
        /// Holds the one worker that runs Reset; btnReset_Click, StopAll and closing abort it
        /// before it is replaced or left.
        /// </summary>
        private Thread runThread;
        private const double maxLengthFiber = 95000;
        public double tension = 0;                                              //电机上传数据

        //限位判断
        private bool limit_left_Z = false;
        private bool limit_right_Z = false;
        private bool limit_left_XY = false;
        private bool limit_right_XY = false;
        private bool limit_heater_Z = false;
        private string limitMessage = "";

        /// <summary>
        /// Guards btnStartDevice_Click so the port, threads, timers and event subscriptions are set
        /// up once. A second start would otherwise call Start on countPositionThread again, which a
        /// Thread does not allow, and would attach each timer handler twice.
        /// </summary>
        private bool deviceOpen = false;
        /// <summary>
        /// False until the first full heater homing finishes; after that, Reset only moves the
        /// heater axis back to zero.
        /// </summary>
        private bool resetStatus = false;
        private int moveModeStatus_Left_Z = 0;
        private int moveModeStatus_Left_X = 0;
        private int moveModeStatus_Left_Y = 0;
        private int moveModeStatus_Left_X1 = 0;
        private int moveModeStatus_Left_Y1 = 0;
        private int moveModeStatus_Right_Z = 0;
        private int moveModeStatus_Right_X = 0;
        private int moveModeStatus_Right_Y = 0;
        private int moveModeStatus_Right_X1 = 0;
        private int moveModeStatus_Right_Y1 = 0;
        private int moveModeStatus_Arc = 0;

        /// <summary>
        /// Created once, so it can be started only once, which happens only when start finds two
        /// cameras. It loops every 50 ms until Form1_FormClosing aborts it. IsBackground is not
        /// set, so it is a foreground thread and that Abort is what ends it.
        /// </summary>
        private readonly Thread countPositionThread = new Thread(() =>
        {
            while (true)
            {
                // Left fiber values update only while the X preview reports a nonzero fCount;
                // otherwise the previous values stay.
                if (cameraPreview_X.fCount > 0)
                {
                    leftPos_X[0] = Math.Round(manualPara.CountPhysicalSize(cameraPreview_X.fiberLeft[0]), 1);
                    // The second coordinate is negated before conversion, so leftPos_X[1] has the
                    // sign opposite to the preview's fiberLeft[1].
                    leftPos_X[1] = Math.Round(manualPara.CountPhysicalSize(-cameraPreview_X.fiberLeft[1]), 1);
                    angleLeft_X = Math.Round(cameraPreview_X.angleLeft, 2);

                    rightPos_X[0] = Math.Round(manualPara.CountPhysicalSize(cameraPreview_X.fiberRight[0]), 1);
                    rightPos_X[1] = Math.Round(manualPara.CountPhysicalSize(-cameraPreview_X.fiberRight[1]), 1);
                    angleRight_X = Math.Round(cameraPreview_X.angleRight, 2);
                }
                if (cameraPreview_Y.fCount > 0)
                {
                    leftPos_Y[0] = Math.Round(manualPara.CountPhysicalSize(cameraPreview_Y.fiberLeft[0]), 1);
                    leftPos_Y[1] = Math.Round(manualPara.CountPhysicalSize(-cameraPreview_Y.fiberLeft[1]), 1);
                    angleLeft_Y = Math.Round(cameraPreview_Y.angleLeft, 2);

                    rightPos_Y[0] = Math.Round(manualPara.CountPhysicalSize(cameraPreview_Y.fiberRight[0]), 1);
                    rightPos_Y[1] = Math.Round(manualPara.CountPhysicalSize(-cameraPreview_Y.fiberRight[1]), 1);
                    angleRight_Y = Math.Round(cameraPreview_Y.angleRight, 2);
                }
                // && binds tighter than ||, so the left cut angle is recomputed when both previews
                // have leftOrRight 0, or when both see two fibers.
                if (cameraPreview_X.leftOrRight == 0 && cameraPreview_Y.leftOrRight == 0 ||
                    (cameraPreview_X.fCount == 2 && cameraPreview_Y.fCount == 2))
                {
                    double angle = 0;
                    // The preview cut angles go straight into Math.Tan, so they are treated as
                    // radians.
                    double x = cameraPreview_X.cutAngleLeft;
                    double y = cameraPreview_Y.cutAngleLeft;
                    double z = 1;
                    // The two tangents tilt the unit z vector to (1, tan x, tan y), and the angle
                    // between that vector and z is acos(1/R). Example: x = y = 0.01 gives R ≈
                    // 1.0001, an angle of ≈ 0.01414 rad, ≈ 0.81°, stored as 0.8. With x = y = 0
                    // the result is 0.
                    double real_y = Math.Tan(x) * z;
                    double real_z = Math.Tan(y) * z;
                    double R = Math.Sqrt(z * z + real_y * real_y + real_z * real_z);
                    angle = Math.Acos(z / R);
                    cutAngleLeft = Math.Round(180 / Math.PI * angle, 1);
                }
                // Same rule for the right fiber: both previews report side 1, or both see two
                // fibers. When two fibers are seen, both cut angles update on the same pass.
                if (cameraPreview_X.leftOrRight == 1 && cameraPreview_Y.leftOrRight == 1 ||
                    (cameraPreview_X.fCount == 2 && cameraPreview_Y.fCount == 2))
                {
                    double angle = 0;
                    double x = cameraPreview_X.cutAngleRight;
                    double y = cameraPreview_Y.cutAngleRight;
                    double z = 1;
                    double real_y = Math.Tan(x) * z;
                    double real_z = Math.Tan(y) * z;
                    double R = Math.Sqrt(z * z + real_y * real_y + real_z * real_z);
                    angle = Math.Acos(z / R);
                    cutAngleRight = Math.Round(180 / Math.PI * angle, 1);
                }

                // Dividing the heater axis Position by its DistToPos factor turns it into a
                // distance. This runs on every pass, whatever the camera state, and relies on
                // InitialMotor having created axisHeater_Z before the thread starts.
                heaterPos = axisHeater_Z.Position / axisHeater_Z.DistToPos;
                // A 50 ms pause gives about twenty updates a second.
                Thread.Sleep(50);
            }
        });

        /// <summary>
        /// These System.Timers timers raise Elapsed on thread-pool threads. Their handlers are
        /// attached only in btnStartDevice_Click.
        /// </summary>
        private readonly System.Timers.Timer timerLimit = new System.Timers.Timer();                          //限位定时器
        private readonly System.Timers.Timer timerGetPortData = new System.Timers.Timer();                    //获取通讯端口字符串数据定时器

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tlpForm;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panelCameraY;
        private System.Windows.Forms.TextBox tbCameraY;
        private System.Windows.Forms.Panel panelCameraX;
        private System.Windows.Forms.TextBox tbCameraX;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbSpliceProgram;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnSplice;
        private System.Windows.Forms.Button btnSpliceSet;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private MetroFramework.Controls.MetroTabControl tabControl;
        private MetroFramework.Controls.MetroTabPage metroTabPage1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Button btnPrefuseGap;
        private System.Windows.Forms.Button btnAlignXY;
        private System.Windows.Forms.Button btnAlignXY1;
        private System.Windows.Forms.Button btnFuseGap;
        private System.Windows.Forms.Button btnFineXY;
        private MetroFramework.Controls.MetroTabPage metroTabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnExcuteRightY1;
        private System.Windows.Forms.TextBox tbRightY1;
        private System.Windows.Forms.Label lbAngleRightY;
        private System.Windows.Forms.Button btnFindFiberRight;
        private System.Windows.Forms.Button btnFindFiberLeft;
        private System.Windows.Forms.Button btnExcuteRightX1;
        private System.Windows.Forms.TextBox tbRightX1;
        private System.Windows.Forms.Label lbAngleRightX;
        private System.Windows.Forms.Button btnExcuteRightY;
        private System.Windows.Forms.TextBox tbRightY;
        private System.Windows.Forms.Label lbRightPosY;
        private System.Windows.Forms.Button btnExcuteRightX;
        private System.Windows.Forms.TextBox tbRightX;
        private System.Windows.Forms.Label lbRightPosX;
        private System.Windows.Forms.Button btnExcuteRightZ;
        private System.Windows.Forms.TextBox tbRightZ;
        private System.Windows.Forms.Label lbRightPosZ;
        private System.Windows.Forms.Button btnExcuteLeftY1;
        private System.Windows.Forms.TextBox tbLeftY1;
        private System.Windows.Forms.Label lbAngleLeftY;
        private System.Windows.Forms.Button btnExcuteLeftX1;
        private System.Windows.Forms.TextBox tbLeftX1;
        private System.Windows.Forms.Label lbAngleLeftX;
        private System.Windows.Forms.Button btnExcuteLeftY;
        private System.Windows.Forms.Label lbLeftPosY;
        private System.Windows.Forms.TextBox tbLeftY;
        private System.Windows.Forms.Button btnExcuteLeftX;
        private System.Windows.Forms.TextBox tbLeftX;
        private System.Windows.Forms.Label lbLeftPosX;
        private System.Windows.Forms.Label lbLeftPosZ;
        private System.Windows.Forms.TextBox tbLeftZ;
        private System.Windows.Forms.Button btnExcuteLeftZ;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbCutAngleLeft;
        private System.Windows.Forms.Label lbCutAngleRight;
        private System.Windows.Forms.Button btnFindFiberAll;
        private System.Windows.Forms.Button btnMaxSpace;
        private System.Windows.Forms.TableLayoutPanel pannelSpace;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private System.Windows.Forms.Button btnAllLeft;
        private System.Windows.Forms.Button btnAllRight;
        private System.Windows.Forms.Button btnSeparate;
        private System.Windows.Forms.Button btnMerge;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox tbDist;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel18;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel19;
        private System.Windows.Forms.Button btnLeftDownZ;
        private System.Windows.Forms.Button btnRightDownX1;
        private System.Windows.Forms.Button btnRightUpX1;
        private System.Windows.Forms.Button btnRightUpY;
        private System.Windows.Forms.Button btnRightDownY;
        private System.Windows.Forms.Button btnRightDownX;
        private System.Windows.Forms.Button btnRightUpX;
        private System.Windows.Forms.Button btnLeftDownX1;
        private System.Windows.Forms.Button btnLeftUpX1;
        private System.Windows.Forms.Button btnLeftUpY;
        private System.Windows.Forms.Button btnLeftDownY;
        private System.Windows.Forms.Button btnLeftUpZ;
        private System.Windows.Forms.Button btnLeftDownX;
        private System.Windows.Forms.Button btnLeftUpX;
        private System.Windows.Forms.Button btnRightUpZ;
        private System.Windows.Forms.Button btnRightDownZ;
        private System.Windows.Forms.Button btnLeftUpY1;
        private System.Windows.Forms.Button btnRightDownY1;
        private System.Windows.Forms.Button btnLeftDownY1;
        private System.Windows.Forms.Button btnRightUpY1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nudHeatPower;
        private System.Windows.Forms.Button btnHeaterSwitch;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnHeaterParaSet;
        private System.Windows.Forms.Button btnLedSwitch;
        private System.Windows.Forms.Button btnArcLeft;
        private System.Windows.Forms.Label lbPosArc;
        private System.Windows.Forms.Button btnMoveModeArc;
        private System.Windows.Forms.TextBox tbArcDist;
        private System.Windows.Forms.Button btnArcRight;
        private System.Windows.Forms.Button btnMotorSet;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button btnAddPower;
        private System.Windows.Forms.Button btnReducePower;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
        private System.Windows.Forms.Label lbLimitMessage;
        private System.Windows.Forms.Timer timerText;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel20;
        private System.Windows.Forms.Button btnChangeHeaterPower;
        private System.Windows.Forms.Timer timerPosition;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnCameraSet;
        private System.Windows.Forms.CheckBox cbLKX;
        private System.Windows.Forms.CheckBox cbZXX;
        private System.Windows.Forms.CheckBox cbWGX;
        private System.Windows.Forms.TextBox txtWGXInterval;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnChangeWGXInterval;
        private System.Windows.Forms.Button btnCenterOffset;
        private System.Windows.Forms.Button btnAutoAlign;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnStartDevice;
        private System.Windows.Forms.Label lbHeaterPower;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox txtMessage;
        /// <summary>
        /// Opened in btnStartDevice_Click only when the configured name appears among the system's
        /// ports; otherwise it stays closed.
        /// </summary>
        public System.IO.Ports.SerialPort spControl;

        public MainForm()
        {
            // This turns off the WinForms cross-thread check. The thread-pool timers,
            // countPositionThread and the Reset worker can then set control properties directly,
            // and Reset can show a MessageBox from its worker thread.
            Control.CheckForIllegalCrossThreadCalls = false;
            InitializeComponent();

            // The first tab is shown at start; mainForm is then set so other code can reach this
            // instance.
            tabControl.SelectedIndex = 0;
            mainForm = this;
        }

        /// <summary>
        /// Creates the config and temp folders first, because the XML writes below and the temp
        /// copies at save time need them. Each parameter file is loaded when it exists; otherwise
        /// the current default object is written out, so the next run loads it.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            if (!Directory.Exists(configDir))
            {
                Directory.CreateDirectory(configDir);
            }
            if (!Directory.Exists(tempDir))
            {
                Directory.CreateDirectory(tempDir);
            }
            //读取运动轴参数文件
            if (File.Exists(motorParameterPath))
            {
                FileStream fsRead = new FileStream(motorParameterPath, System.IO.FileMode.Open);
                XmlSerializer xmlSerializer = new XmlSerializer(motorParameter.GetType());
                // The deserialized object replaces the default instance held in motorParameter.
                motorParameter = (MotorParameter)xmlSerializer.Deserialize(fsRead);
                fsRead.Close();
            }
            else
            {
                FileStream fsWrite = new FileStream(motorParameterPath, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
                XmlSerializer xmlSerializer = new XmlSerializer(motorParameter.GetType());
                xmlSerializer.Serialize(fsWrite, motorParameter);
                fsWrite.Close();
            }

            //读取制弧参数文件
            if (File.Exists(spliceParameterPath))
            {
                FileStream fsRead = new FileStream(spliceParameterPath, System.IO.FileMode.Open);
                XmlSerializer xmlSerializer = new XmlSerializer(spliceProgram_List.GetType());
                spliceProgram_List = (SpliceProgram_List)xmlSerializer.Deserialize(fsRead);
                fsRead.Close();
            }
            else
            {
                FileStream fsWrite = new FileStream(spliceParameterPath, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
                XmlSerializer xmlSerializer = new XmlSerializer(spliceProgram_List.GetType());
                xmlSerializer.Serialize(fsWrite, spliceProgram_List);
                fsWrite.Close();
            }

            // The combo box is filled only after the splice file step, so its item order matches
            // SpliceParameter_List.
            spliceParameter_list = spliceProgram_List.SpliceParameter_List;
            for (int i = 0; i < spliceParameter_list.Count; i++)
            {
                cbSpliceProgram.Items.Add(spliceParameter_list[i].SpliceProgramName);
            }
            // A saved index at or past the item count is ignored, so a shorter list cannot throw.
            // Example: index 3 with two programs leaves nothing selected.
            if (spliceProgram_List.index < cbSpliceProgram.Items.Count)
            {
                cbSpliceProgram.SelectedIndex = spliceProgram_List.index;
            }

            //读取手动参数文件
            if (File.Exists(manualParameterPath))
            {
                FileStream fsRead = new FileStream(manualParameterPath, System.IO.FileMode.Open);
                XmlSerializer xmlSerializer = new XmlSerializer(manualPara.GetType());
                manualPara = (ManualParameter)xmlSerializer.Deserialize(fsRead);

                fsRead.Close();
            }
            else
            {
                FileStream fsWrite = new FileStream(manualParameterPath, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
                XmlSerializer xmlSerializer = new XmlSerializer(manualPara.GetType());
                xmlSerializer.Serialize(fsWrite, manualPara);
                fsWrite.Close();
            }

            //控件的初始化
            cbWGX.Checked = manualPara.checkWGX;
            cbZXX.Checked = manualPara.checkZXX;
            cbLKX.Checked = manualPara.checkLKX;
            txtWGXInterval.Text = manualPara.wgxInterval.ToString();
            cameraPreview_X.offsetX = manualPara.offsetX_X;
            cameraPreview_X.offsetY = manualPara.offsetY_X;
            cameraPreview_Y.offsetX = manualPara.offsetX_Y;
            cameraPreview_Y.offsetY = manualPara.offsetY_Y;
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The check box states are copied back before serializing, so their latest values are
            // the ones written.
            manualPara.checkWGX = cbWGX.Checked;
            manualPara.checkZXX = cbZXX.Checked;
            manualPara.checkLKX = cbLKX.Checked;

            // The temp path is built by plain concatenation, so tempDir must end with a directory
            // separator. Serializing to a temp file first means the real file is overwritten only
            // after a complete write.
            string tempPath = tempDir + "temp_" + Path.GetFileName(manualParameterPath);
            FileStream fsWrite = new FileStream(tempPath, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
            XmlSerializer xmlSerializer = new XmlSerializer(manualPara.GetType());
            xmlSerializer.Serialize(fsWrite, manualPara);
            fsWrite.Close();

            File.Copy(tempPath, manualParameterPath, true);
            // The position thread reads the previews, so it is aborted before they stop and before
            // the cameras are disposed. The port and limit timers and a running sequence end here
            // too.
            countPositionThread.Abort();
            timerGetPortData.Stop();
            timerLimit.Stop();
            if (runThread != null && runThread.IsAlive)
            {
                runThread.Abort();
            }
            // Cameras exist only if start found at least two of them; with none, there is nothing
            // to stop or dispose.
            if (camera_X != null)
            {
                cameraPreview_X.StopPreview();
                camera_X.Dispose();
            }
            if (camera_Y != null)
            {
                cameraPreview_Y.StopPreview();
                camera_Y.Dispose();
            }
        }

        private void btnStartDevice_Click(object sender, EventArgs e)
        {
            // Assigning with = starts a fresh message log; the steps below append with +=.
            spliceMessage = "启动设备\r\n";
            tlpForm.Enabled = true;
            // Hiding the button blocks a second press in normal use, and deviceOpen guards the
            // body as well.
            btnStartDevice.Visible = false;

            if (!deviceOpen)
            {
                //通讯端口进行初始化操作
                string portName = manualPara.portName;
                // An empty saved port name falls back to COM7.
                if (portName == "")
                {
                    portName = "COM7";
                }
                if (!spControl.IsOpen)
                {
                    // The port is opened when it is listed; with no port at all, the "no motor
                    // port" message is shown. Either way, initialisation continues below with the
                    // port possibly closed.
                    if (SerialPort.GetPortNames().Length > 0)
                    {
                        if (SerialPort.GetPortNames().Contains(portName))
                        {
                            spControl.PortName = portName;
                            spControl.Open();
                        }
                        else
                        {
                            MessageBox.Show("电机通讯口设置错误，请重新选择通讯口！");
                        }
                    }
                    else
                    {
                        MessageBox.Show("未检测到电机端口！");
                    }
                }

                //控制卡初始化
                spliceMessage += "初始化电机\r\n";
                // The axes must exist before the Reset worker and countPositionThread use them, so
                // InitialMotor runs first.
                InitialMotor();

                // Homing runs on a worker so the UI stays responsive; the camera setup below runs
                // at the same time.
                runThread = new Thread(() =>
                {
                    Reset();
                });
                runThread.Start();

                if (!Directory.Exists(picturePath))
                {
                    Directory.CreateDirectory(picturePath);
                }
                if (!Directory.Exists(cameraConfigPath))
                {
                    Directory.CreateDirectory(cameraConfigPath);
                }
                // At least two enumerated cameras are needed; with fewer, no preview, camera or
                // position loop is started, and the position fields keep their defaults.
                cameraNameList = CameraCreateControl.EnumCamera();

                if (cameraNameList.Count > 1)
                {
                    spliceMessage += "启动相机\r\n";
                    #region Camera setting

                    // The preview control takes the placeholder text box's dock, location, size
                    // and tab index, and then the placeholder is removed.
                    panelCameraX.Controls.Add(cameraPreview_X);        //添加预览窗口
                    cameraPreview_X.Dock = tbCameraX.Dock;
                    cameraPreview_X.Location = tbCameraX.Location;
                    cameraPreview_X.Size = tbCameraX.Size;
                    cameraPreview_X.TabIndex = tbCameraX.TabIndex;
                    panelCameraX.Controls.Remove(tbCameraX);

                    // The panel width follows the panel height at 1280:1024; for example, a height
                    // of 512 gives a width of 640.
                    panelCameraX.Width = (int)((double)panelCameraX.Height / 1024 * 1280);//调整相机预览控件宽度

                    panelCameraY.Controls.Add(cameraPreview_Y);        //添加预览窗口
                    cameraPreview_Y.Dock = tbCameraY.Dock;
                    cameraPreview_Y.Location = tbCameraY.Location;
                    cameraPreview_Y.Size = tbCameraY.Size;
                    cameraPreview_Y.TabIndex = tbCameraY.TabIndex;
                    panelCameraY.Controls.Remove(tbCameraY);

                    panelCameraY.Width = (int)((double)panelCameraY.Height / 1024 * 1280);//调整相机预览控件宽度
                    #endregion

                    #region 读取左右相机配置文件
                    // OpenOrCreate makes an empty file on the first run, so the empty-text branch
                    // uses the first two enumerated cameras.
                    FileStream fs = new FileStream(cameraNamePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite);
                    StreamReader sr = new StreamReader(fs);
                    string cameraName = sr.ReadToEnd();
                    if (cameraName == "")//初始化关闭空白的时候写入
                    {
                        if (camera_X == null)
                        {
                            camera_X = CameraCreateControl.Create(cameraNameList[0]);
                        }
                        if (camera_Y == null)
                        {
                            camera_Y = CameraCreateControl.Create(cameraNameList[1]);
                        }
                    }
                    else
                    {
                        //初始化写入过
                        string[] strAry = cameraName.Split(',');
                        if (camera_X == null && cameraNameList.Contains(strAry[0]))
                        { camera_X = CameraCreateControl.Create(strAry[0]); }
                        else { camera_X = CameraCreateControl.Create(cameraNameList[0]); }

                        if (camera_Y == null && cameraNameList.Contains(strAry[1]))
                        { camera_Y = CameraCreateControl.Create(strAry[1]); }
                        else { camera_Y = CameraCreateControl.Create(cameraNameList[1]); }
                    }
                    // This file is only read here; nothing is written back to it.
                    fs.Close();
                    sr.Close();
                    #endregion

                    #region 相机启动流程
                    //相机X开始预览
                    cameraPreview_X.StartPreview(camera_X);
                    //相机Y开始预览
                    cameraPreview_Y.StartPreview(camera_Y);

                    camera_X.Start();
                    camera_Y.Start();

                    camera_X.LoadConfig(configPath_X);
                    camera_Y.LoadConfig(configPath_Y);
                    // The position loop and the position display timer start only after the
                    // previews are running.
                    countPositionThread.Start();
                    timerPosition.Start();
                    #endregion
                }
                else
                {
                    MessageBox.Show("未检测两个及以上数量的CCD，打开CCD失败！\r\n请检查CCD线路是否正常···");
                }

                // Both 100 ms timers are subscribed here; the deviceOpen guard keeps each handler
                // from being attached twice.
                timerGetPortData.Interval = 100;                      //设置定时周期
                timerGetPortData.Elapsed += new ElapsedEventHandler(timerGetPortData_Elapsed);
                timerGetPortData.Start();

                timerLimit.Interval = 100;                            //设置定时周期
                timerLimit.Elapsed += new ElapsedEventHandler(timerLimit_Elapsed);
                timerLimit.Start();                                   //启动定时器
                // timerText is a WinForms timer, so it ticks on the UI thread.
                timerText.Start();

                // Set only after every step above has run; the cameras are not required, since the
                // timers start either way.
                deviceOpen = true;
            }
            else
            {
                MessageBox.Show("设备已启动，请勿重复启动！");
            }
        }

        /* 控制卡初始化
        * 参数  无
        * 返回  无
        */
        private void InitialMotor()
        {
            // Converts 40 distance units into pulses through the Z factor. For example, a
            // DistToPos_Z of 1000 gives 40000 for each side.
            maxPos_left = 40 * motorParameter.DistToPos_Z;
            maxPos_right = 40 * motorParameter.DistToPos_Z;
            //上料夹具z轴
            axisFixtureLeft = new AxisControl(9, motorParameter.MaxVel_Z, motorParameter.DistToPos_Z);
            axisFixtureRight = new AxisControl(10, motorParameter.MaxVel_Z, motorParameter.DistToPos_Z);

            //运动轴
            maxVel_card9016 = motorParameter.MaxVel_9016;
            // The X and Y axes share one conversion factor, and the X1 and Y1 axes share a second
            // one.
            distToPos = motorParameter.DistToPos();
            distToPos_XY1 = motorParameter.DistToPos_XY1();
            maxVel_Heater = motorParameter.MaxVel_Heater;

            //左夹具X/Y/X1/Y1
            fixtureLeft_X = new AxisControl(1, maxVel_card9016, distToPos);
            fixtureLeft_Y = new AxisControl(2, maxVel_card9016, distToPos);
            fixtureLeft_X1 = new AxisControl(3, maxVel_card9016, distToPos_XY1);
            fixtureLeft_Y1 = new AxisControl(4, maxVel_card9016, distToPos_XY1);

            //右夹具X/Y
            fixtureRight_X = new AxisControl(5, maxVel_card9016, distToPos);
            fixtureRight_Y = new AxisControl(6, maxVel_card9016, distToPos);
            fixtureRight_X1 = new AxisControl(7, maxVel_card9016, distToPos_XY1);
            fixtureRight_Y1 = new AxisControl(8, maxVel_card9016, distToPos_XY1);

            //加热台z轴
            axisHeater_Z = new AxisControl(11, maxVel_Heater, motorParameter.DistToPos_Heater_Z);

            //加热台初始化
            heater.OpenLed();
        }

        /* 点击【制弧参数设置】按钮
        * 参数  无
        * 返回  无
        */
        private void btnSpliceSet_Click(object sender, EventArgs e)
        {
            // The current name and index are kept so the selection can be restored if the dialog
            // is cancelled.
            string tempname = cbSpliceProgram.Text;
            int tempIndex = cbSpliceProgram.SelectedIndex;

            DialogResult dr = new SpliceSetForm(spliceProgram_List).ShowDialog();
            if (dr == DialogResult.OK)
            {
                // On OK the same temp-then-copy save as on closing is used.
                string tempPath = tempDir + "temp_" + Path.GetFileName(spliceParameterPath);
                FileStream fsWrite = new FileStream(tempPath, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
                XmlSerializer xmlSerializer = new XmlSerializer(spliceProgram_List.GetType());
                xmlSerializer.Serialize(fsWrite, spliceProgram_List);
                fsWrite.Close();

                File.Copy(tempPath, spliceParameterPath, true);

                spliceMessage = "熔接参数保存成功\r\n";
            }
            cbSpliceProgram.Items.Clear();

            // The list is reloaded from disk whichever button closed the dialog, so afterwards
            // spliceProgram_List matches the saved file.
            FileStream fsRead = new FileStream(spliceParameterPath, System.IO.FileMode.Open);
            XmlSerializer xmlSerializer1 = new XmlSerializer(spliceProgram_List.GetType());
            spliceProgram_List = (SpliceProgram_List)xmlSerializer1.Deserialize(fsRead);

            spliceParameter_list = spliceProgram_List.SpliceParameter_List;
            fsRead.Close();
            if (spliceParameter_list.Count > 0)
            {
                foreach (SpliceParameter sp in spliceParameter_list)
                {
                    cbSpliceProgram.Items.Add(sp.SpliceProgramName);
                }
                if (!cbSpliceProgram.Items.Contains(tempname))
                {
                    cbSpliceProgram.SelectedIndex = 0;
                }
                // After OK the index saved with the list overrides the choice made above; after
                // Cancel the box keeps its own choice. With an empty list the box stays empty and
                // select_spliceParameter keeps its previous program.
                cbSpliceProgram.SelectedIndex = dr == DialogResult.OK ? spliceProgram_List.index : tempIndex;
            }
        }

        /* 点击【加热台参数设置】按钮
        * 参数  无
        * 返回  无
        */
        private void btnHeaterParaSet_Click(object sender, EventArgs e)
        {
            // The dialog result is not checked; nothing is saved or reloaded here.
            new HeaterParaSetForm().ShowDialog();
        }

        /* 点击【运动参数设置】按钮
        * 参数  无
        * 返回  无
        */
        private void btnMotorSet_Click(object sender, EventArgs e)
        {
            DialogResult dr = new MotorSetForm(motorParameter).ShowDialog();
            if (dr == DialogResult.OK)
            {
                // The axes are rebuilt before saving, so the new parameters take effect at once
                // even if the file copy later fails.
                InitialMotor();
                string tempPath = tempDir + "temp_" + Path.GetFileName(motorParameterPath);
                FileStream fsWrite = new FileStream(tempPath, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
                XmlSerializer xmlSerializer = new XmlSerializer(motorParameter.GetType());
                xmlSerializer.Serialize(fsWrite, motorParameter);
                fsWrite.Close();

                File.Copy(tempPath, motorParameterPath, true);
                spliceMessage = "电机参数保存成功\r\n";
            }
        }

        /* 点击【CCD相机设置】按钮
        * 参数  无
        * 返回  无
        */
        private void btnCameraSet_Click(object sender, EventArgs e)
        {
            // The dialog receives manualPara and its result is not checked; this form only writes
            // manualPara to disk in Form1_FormClosing.
            new CameraSetForm(manualPara).ShowDialog();
        }

        /* 点击【位置偏移】按钮
        * 参数  无
        * 返回  无
        */
        private void btnCenterOffset_Click(object sender, EventArgs e)
        {
            CenterOffsetForm cf = new CenterOffsetForm(manualPara);
            cf.ShowDialog();
        }

        /* 点击【更改位置点间隔】按钮
        * 参数  无
        * 返回  无
        */
        private void btnChangeWGXInterval_Click(object sender, EventArgs e)
        {
            // Non-numeric or empty text leaves the interval unchanged.
            // Like the check boxes, this value reaches disk only in Form1_FormClosing.
            if (int.TryParse(txtWGXInterval.Text, out int interval))
            {
                manualPara.wgxInterval = interval;
            }
        }

        /* 选中【未过心自动移动】
        * 参数  无
        * 返回  无
        */
        private void cbWGX_CheckedChanged(object sender, EventArgs e)
        {
            // The change goes into manualPara at once; it is written to disk only when the form
            // closes.
            manualPara.checkWGX = cbWGX.Checked;
        }

        /* 选中【中心线（X轴）再对齐】
        * 参数  无
        * 返回  无
        */
        private void cbZXX_CheckedChanged(object sender, EventArgs e)
        {
            manualPara.checkZXX = cbZXX.Checked;
        }

        /* 选中【X轴已偏第二次光纤位移时再次自动对齐】
        * 参数  无
        * 返回  无
        */
        private void cbLKX_CheckedChanged(object sender, EventArgs e)
        {
            manualPara.checkLKX = cbLKX.Checked;
        }

        /* 停止所有运动
        * 参数  无
        * 返回  无
        */
        private void StopAll()
        {
            //线程及计数变量初始化
            if (runThread != null && runThread.IsAlive)
            {
                // The worker is aborted first so a running Reset cannot send new moves after the
                // axes are stopped.
                runThread.Abort();
            }


            CloseLaser cl = new CloseLaser();
            // The laser close command is sent only while the heater reports that it is heating.
            if (heater.HeatStatus)
            {
                cl.Excute();
            }          

            // Stops all eleven axes: the two fixture Z axes, four per clamp side and the heater Z
            // axis.
            axisFixtureLeft.Stop();
            axisFixtureRight.Stop();

            fixtureLeft_X.Stop();
            fixtureLeft_Y.Stop();
            fixtureLeft_X1.Stop();
            fixtureLeft_Y1.Stop();

            fixtureRight_X.Stop();
            fixtureRight_Y.Stop();
            fixtureRight_X1.Stop();
            fixtureRight_Y1.Stop();

            axisHeater_Z.Stop();
        }

        /* 限位处理
        * 参数  无
        * 返回  无
        */
        private void LimitStop()
        {
            // A limit hit gets the same full stop as the stop button.
            StopAll();
        }

        /* 选择制弧参数更改后
        * 参数  无
        * 返回  无
        */
        private void cbSpliceProgram_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is stored even when it is -1 after the items are cleared;
            // select_spliceParameter then keeps its previous program.
            int index = cbSpliceProgram.SelectedIndex;
            spliceProgram_List.index = index;
            if (index >= 0)
            {
                select_spliceParameter = spliceParameter_list[index];
            }
        }

        private void Reset()
        {
            // Once a full homing has finished, a reset only sends the heater axis to position 0.
            if (resetStatus)
            {
                axisHeater_Z.PointToMove(0, 0);
            }
            else
            {
                spliceMessage += "电机复位中，请等待...\r\n";

                //加热台z轴复位
                HeaterReset heater_reset = new HeaterReset();
                heater_reset.HeaterResetPos = motorParameter.ResetPos_Heater;
                heater_reset.MaxVel = motorParameter.MaxVel_Heater;
                heater_reset.Excute();

                // The flag is set only after Excute returns; an abort during homing leaves it
                // false, so the next Reset homes fully again.
                resetStatus = true;
                spliceMessage += "电机复位完成\r\n";

                // Form.ActiveForm can be null when the application is not focused, in which case
                // the box is shown without an owner.
                MessageBox.Show(Form.ActiveForm, "设备复位完成！", "提示");
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            //线程及计数变量初始化
            if (runThread != null && runThread.IsAlive)
            {
                runThread.Abort();
            }

            runThread = new Thread(() =>
            {
                // = replaces the message log, and the steps after it append.
                spliceMessage = "复位开始...\r\n";
                Reset();
                spliceMessage += "复位完成！\r\n";
            });
            runThread.Start();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // The message is set after StopAll returns, replacing the earlier log.
            StopAll();
            spliceMessage = "停止完成！\r\n";
        }
    }
}
