namespace 三电极熔接系统
{
    /// <summary>
    /// 手动参数: display switches, grid interval, port, camera scale, align mode and preview
    /// offsets. Kept as XML in MainForm.manualParameterPath.
    /// </summary>
    public class ManualParameter
    {
        public string portName = "";                                            //电机通讯口
        public int wgxInterval = 200;                                           //网格线间隔(µm)
        public bool checkWGX = false;                                           //网格线
        public bool checkZXX = false;                                           //中心线
        public bool checkLKX = false;                                           //轮廓线
        public int alignMode = 0;                                               //0 仅θ轴对齐，其他 同时移动X/Y
        public double pixelSize = 0.5;                                          //每像素微米数

        //预览偏移（像素）
        public float offsetX_X = 0;
        public float offsetY_X = 0;
        public float offsetX_Y = 0;
        public float offsetY_Y = 0;

        /* 像素换算为物理尺寸
        * 参数  pixels-像素数
        * 返回  微米
        */
        public double CountPhysicalSize(double pixels)
        {
            return pixels * pixelSize;
        }
    }
}
