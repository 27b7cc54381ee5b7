using System;
using System.Collections.Generic;
using System.IO;

namespace 三电极熔接系统
{
    /// <summary>
    /// Shared state of the main window: the axes, heater and cameras, the settings objects, the
    /// measured fibre positions and the paths of the settings files, all below the program's
    /// folder.
    /// </summary>
    public partial class MainForm
    {
        //运动轴
        public static AxisControl axisFixtureLeft;                              //左夹具Z轴
        public static AxisControl axisFixtureRight;                             //右夹具Z轴
        public static AxisControl fixtureLeft_X;
        public static AxisControl fixtureLeft_Y;
        public static AxisControl fixtureLeft_X1;
        public static AxisControl fixtureLeft_Y1;
        public static AxisControl fixtureRight_X;
        public static AxisControl fixtureRight_Y;
        public static AxisControl fixtureRight_X1;
        public static AxisControl fixtureRight_Y1;
        public static AxisControl axisHeater_Z;                                 //加热台Z轴
        public static Heater heater = new Heater();                             //放电及照明

        //相机预览
        public static CameraPreview cameraPreview_X = new CameraPreview("X");
        public static CameraPreview cameraPreview_Y = new CameraPreview("Y");
        public static List<string> cameraNameList = new List<string>();
        public static double cameraExposure_X;
        public static double cameraExposure_Y;

        //参数
        public static MotorParameter motorParameter = new MotorParameter();
        public static ManualParameter manualPara = new ManualParameter();
        public static SpliceProgram_List spliceProgram_List = new SpliceProgram_List { SpliceParameter_List = { new SpliceParameter() } };
        public static List<SpliceParameter> spliceParameter_list = spliceProgram_List.SpliceParameter_List;
        public static SpliceParameter select_spliceParameter = spliceParameter_list[0];

        /// <summary>
        /// Fibre positions in micrometres: [0] along the fibre (Z), [1] across it.
        /// </summary>
        public static double[] leftPos_X = new double[2];
        public static double[] leftPos_Y = new double[2];
        public static double[] rightPos_X = new double[2];
        public static double[] rightPos_Y = new double[2];

        public static double distToPos;
        public static double distToPos_XY1;
        public static double maxVel_card9016;
        public static double maxVel_Heater;
        public static double maxPos_left;
        public static double maxPos_right;
        public static double lengthFiberLeft;
        public static double lengthFiberRight;
        public static double heaterPos;                                         //电极当前位置
        public static double heaterNowPower;                                    //当前放电功率
        public static bool ledStatus;                                           //照明状态
        public static string spliceMessage = "";                                //流程信息

        //文件路径
        public const string registryKeyPath = @"SOFTWARE\三电极熔接系统";
        public static readonly string configDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config");
        public static readonly string tempDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp") + Path.DirectorySeparatorChar;
        public static readonly string motorParameterPath = Path.Combine(configDir, "MotorParameter.xml");
        public static readonly string spliceParameterPath = Path.Combine(configDir, "SpliceParameter.xml");
        public static readonly string manualParameterPath = Path.Combine(configDir, "ManualParameter.xml");
        public static readonly string cameraNamePath = Path.Combine(configDir, "CameraName.txt");
        public static readonly string picturePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Picture");
        public static readonly string cameraConfigPath = Path.Combine(configDir, "Camera");
        public static readonly string configPath_X = Path.Combine(cameraConfigPath, "CameraX.ini");
        public static readonly string configPath_Y = Path.Combine(cameraConfigPath, "CameraY.ini");
    }
}
