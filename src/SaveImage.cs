/*
 * Saves one image from the X camera and one from the Y camera, tagged "X" and "Y", discards both
 * out results and then waits a second.
 */
namespace 三电极熔接系统
{
    /// <summary>
    /// 保存X、Y相机图像
    /// </summary>
    public class SaveImage : WeldCommand
    {
        public SaveImage()
        {
            CommandName = "保存图像";
            CommandText = "";
        }

        public override void Excute()
        {
            MainForm.camera_X.SaveImage("X", out _);
            MainForm.camera_Y.SaveImage("Y", out _);
            System.Threading.Thread.Sleep(1000);
        }
    }
}
