using DVPCameraType;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace 三电极熔接系统
{
    /// <summary>
    /// One grabbed frame: its header and the address of its 8-bit grey pixels. The address stays
    /// valid after the handler returns, so a preview may keep it for its next paint.
    /// </summary>
    public class NewFrameEventArgs : EventArgs
    {
        public NewFrameEventArgs(dvpFrame frame, IntPtr frameData)
        {
            Frame = frame;
            FrameData = frameData;
        }

        public dvpFrame Frame { get; }
        public IntPtr FrameData { get; }
    }

    /// <summary>
    /// One open camera. Start runs a background thread that grabs frames at the camera's rate and
    /// raises NewFrame on that thread for each one.
    /// </summary>
    public class CameraCreate : IDisposable
    {
        private readonly uint handle;
        private Thread grabThread;
        private volatile bool running;
        private bool disposed;
        private readonly object frameLock = new object();
        private dvpFrame lastFrame;                                             //最近一帧信息
        private IntPtr lastFrameData;                                           //最近一帧数据地址

        public event EventHandler<NewFrameEventArgs> NewFrame;

        public string Name { get; }

        /// <summary>
        /// Opens the camera; throws when there is no camera of that name.
        /// </summary>
        internal CameraCreate(string name)
        {
            Name = name;
            Check(DVPCamera.dvpOpen(name, out handle));
        }

        /* 开始取帧
        * 参数  无
        * 返回  无
        */
        public void Start()
        {
            if (running)
            {
                return;
            }
            running = true;
            grabThread = new Thread(GrabFrames) { IsBackground = true, Name = "Camera " + Name };
            grabThread.Start();
        }

        private void GrabFrames()
        {
            while (running)
            {
                // dvpGetFrame waits for the camera's next frame, so this loop runs at its frame rate.
                if (DVPCamera.dvpGetFrame(handle, out dvpFrame frame, out IntPtr data) == dvpStatus.OK)
                {
                    lock (frameLock)
                    {
                        lastFrame = frame;
                        lastFrameData = data;
                    }
                    NewFrame?.Invoke(this, new NewFrameEventArgs(frame, data));
                }
            }
        }

        /* 读取相机配置文件
        * 参数  path 配置文件路径,文件不存在时保持当前设置
        * 返回  无
        */
        public void LoadConfig(string path)
        {
            dvpStatus status = DVPCamera.dvpLoadConfig(handle, path);
            if (status != dvpStatus.NotFound)
            {
                Check(status);
            }
        }

        public void SaveConfig(string path)
        {
            Check(DVPCamera.dvpSaveConfig(handle, path));
        }

        /* 保存当前图像
        * 参数  prefix 文件名前缀, fullName 保存的完整路径
        * 返回  是否保存成功(尚无图像时为false)
        */
        public bool SaveImage(string prefix, out string fullName)
        {
            fullName = Path.Combine(MainForm.picturePath, prefix + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".png");
            dvpFrame frame;
            IntPtr data;
            lock (frameLock)
            {
                frame = lastFrame;
                data = lastFrameData;
            }
            return data != IntPtr.Zero && DVPCamera.dvpSavePicture(ref frame, data, fullName) == dvpStatus.OK;
        }

        public double GetExposure()
        {
            Check(DVPCamera.dvpGetExposure(handle, out double exposure));
            return exposure;
        }

        public void SetExposure(double exposure)
        {
            Check(DVPCamera.dvpSetExposure(handle, exposure));
        }

        /// <summary>
        /// Stops the grab thread, waiting for its current frame, then closes the camera.
        /// </summary>
        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            disposed = true;
            running = false;
            grabThread?.Join();
            DVPCamera.dvpClose(handle);
        }

        private static void Check(dvpStatus status)
        {
            if (status != dvpStatus.OK)
            {
                throw new InvalidOperationException("相机操作失败：" + status);
            }
        }
    }

    public static class CameraCreateControl
    {
        /* 枚举相机
        * 参数  无
        * 返回  已连接相机名称列表
        */
        public static List<string> EnumCamera()
        {
            DVPCamera.dvpEnum(out string[] names);
            return new List<string>(names);
        }

        public static CameraCreate Create(string name)
        {
            return new CameraCreate(name);
        }
    }
}
