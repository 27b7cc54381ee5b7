// Stand-in for the DVP camera SDK (DVPCameraType), which cannot be had here. Each image file (png, bmp,
// jpg) in the folder named by the environment variable DVP_CAMERA_DIR is one camera, named after the
// file without its extension; its frames are that image as 8-bit grey, top row first, read again when
// the file changes. It holds only what CameraCreate and CameraPreview use.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace DVPCameraType
{
    /// <summary>
    /// Result of every SDK call.
    /// </summary>
    public enum dvpStatus { OK, NotFound, BadHandle, BadParameter, IoError }

    /// <summary>
    /// Header of one frame: 8-bit grey pixels, iWidth bytes a row, top row first.
    /// </summary>
    public struct dvpFrame
    {
        public int iWidth;
        public int iHeight;
    }

    public static class DVPCamera
    {
        /// <summary>
        /// One camera, kept for the whole process once opened: its file, exposure, the last image
        /// read and the frame buffers it hands out.
        /// </summary>
        private class Device
        {
            public string Path;
            public double Exposure = 10000;
            public DateTime FileTime;
            public byte[] Grey;
            public int Width;
            public int Height;
            /// <summary>
            /// Three buffers used in turn, so a frame stays intact for two more grabs. They are never
            /// freed: a preview may still repaint from a frame address after its camera is closed.
            /// </summary>
            public IntPtr[] Buffers = new IntPtr[3];
            public int Capacity;
            public int Slot;
            public DateTime NextFrame;
        }

        private const int FramePeriod = 55;                                     //帧周期ms,约18帧每秒
        private static readonly string[] imageExtensions = { ".png", ".bmp", ".jpg", ".jpeg" };
        private static readonly Dictionary<string, Device> devices = new Dictionary<string, Device>();
        private static readonly Dictionary<uint, Device> handles = new Dictionary<uint, Device>();
        private static uint lastHandle;

        /// <summary>
        /// Names of the connected cameras, sorted; none when DVP_CAMERA_DIR is unset or missing.
        /// </summary>
        public static dvpStatus dvpEnum(out string[] names)
        {
            names = CameraFiles().Select(f => Path.GetFileNameWithoutExtension(f)).Distinct()
                .OrderBy(n => n, StringComparer.Ordinal).ToArray();
            return dvpStatus.OK;
        }

        public static dvpStatus dvpOpen(string name, out uint handle)
        {
            handle = 0;
            string file = CameraFiles().FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == name);
            if (file == null)
            {
                return dvpStatus.NotFound;
            }
            lock (devices)
            {
                if (!devices.TryGetValue(name, out Device dev))
                {
                    dev = devices[name] = new Device();
                }
                dev.Path = file;
                handle = ++lastHandle;
                handles[handle] = dev;
            }
            return dvpStatus.OK;
        }

        public static dvpStatus dvpClose(uint handle)
        {
            lock (devices)
            {
                return handles.Remove(handle) ? dvpStatus.OK : dvpStatus.BadHandle;
            }
        }

        /// <summary>
        /// Waits for the camera's next frame time, then returns the frame in one of the camera's
        /// buffers. The address stays valid for the whole process; its pixels are overwritten three
        /// grabs later.
        /// </summary>
        public static dvpStatus dvpGetFrame(uint handle, out dvpFrame frame, out IntPtr buffer)
        {
            frame = new dvpFrame();
            buffer = IntPtr.Zero;
            Device dev = Find(handle);
            if (dev == null)
            {
                return dvpStatus.BadHandle;
            }
            TimeSpan wait = dev.NextFrame - DateTime.UtcNow;
            if (wait > TimeSpan.Zero)
            {
                Thread.Sleep(wait);
            }
            lock (dev)
            {
                dev.NextFrame = DateTime.UtcNow.AddMilliseconds(FramePeriod);
                if (!Reload(dev))
                {
                    return dvpStatus.NotFound;
                }
                int bytes = dev.Width * dev.Height;
                if (dev.Capacity < bytes)
                {
                    for (int i = 0; i < dev.Buffers.Length; i++)
                    {
                        dev.Buffers[i] = Marshal.AllocHGlobal(bytes);
                    }
                    dev.Capacity = bytes;
                }
                dev.Slot = (dev.Slot + 1) % dev.Buffers.Length;
                Marshal.Copy(dev.Grey, 0, dev.Buffers[dev.Slot], bytes);
                frame.iWidth = dev.Width;
                frame.iHeight = dev.Height;
                buffer = dev.Buffers[dev.Slot];
            }
            return dvpStatus.OK;
        }

        public static dvpStatus dvpGetExposure(uint handle, out double exposure)
        {
            exposure = 0;
            Device dev = Find(handle);
            if (dev == null)
            {
                return dvpStatus.BadHandle;
            }
            exposure = dev.Exposure;
            return dvpStatus.OK;
        }

        public static dvpStatus dvpSetExposure(uint handle, double exposure)
        {
            Device dev = Find(handle);
            if (dev == null)
            {
                return dvpStatus.BadHandle;
            }
            if (!(exposure > 0))
            {
                return dvpStatus.BadParameter;
            }
            dev.Exposure = exposure;
            return dvpStatus.OK;
        }

        /// <summary>
        /// Writes the camera's settings as "Key=value" lines: Exposure=10000.
        /// </summary>
        public static dvpStatus dvpSaveConfig(uint handle, string path)
        {
            Device dev = Find(handle);
            if (dev == null)
            {
                return dvpStatus.BadHandle;
            }
            try
            {
                File.WriteAllText(path, "Exposure=" + dev.Exposure.ToString("R", CultureInfo.InvariantCulture) + Environment.NewLine);
                return dvpStatus.OK;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return dvpStatus.IoError;
            }
        }

        /// <summary>
        /// Reads a file written by dvpSaveConfig; unknown keys are skipped.
        /// </summary>
        public static dvpStatus dvpLoadConfig(uint handle, string path)
        {
            Device dev = Find(handle);
            if (dev == null)
            {
                return dvpStatus.BadHandle;
            }
            if (!File.Exists(path))
            {
                return dvpStatus.NotFound;
            }
            string[] lines;
            try
            {
                lines = File.ReadAllLines(path);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return dvpStatus.IoError;
            }
            foreach (string line in lines)
            {
                string[] keyValue = line.Split(new[] { '=' }, 2);
                if (keyValue.Length == 2 && keyValue[0].Trim() == "Exposure")
                {
                    if (!double.TryParse(keyValue[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double exposure) || !(exposure > 0))
                    {
                        return dvpStatus.BadParameter;
                    }
                    dev.Exposure = exposure;
                }
            }
            return dvpStatus.OK;
        }

        /// <summary>
        /// Saves a frame as an image file; the format follows the extension (bmp, jpg, else png).
        /// </summary>
        public static dvpStatus dvpSavePicture(ref dvpFrame frame, IntPtr data, string path)
        {
            if (data == IntPtr.Zero || frame.iWidth <= 0 || frame.iHeight <= 0)
            {
                return dvpStatus.BadParameter;
            }
            string ext = Path.GetExtension(path).ToLowerInvariant();
            ImageFormat format = ext == ".bmp" ? ImageFormat.Bmp : ext == ".jpg" || ext == ".jpeg" ? ImageFormat.Jpeg : ImageFormat.Png;
            try
            {
                using (Bitmap bmp = ToBitmap(ref frame, data, new Rectangle(0, 0, frame.iWidth, frame.iHeight), new Size(frame.iWidth, frame.iHeight)))
                {
                    bmp.Save(path, format);
                }
                return dvpStatus.OK;
            }
            catch (Exception)
            {
                //libgdiplus报告保存失败为普通Exception
                return dvpStatus.IoError;
            }
        }

        /// <summary>
        /// Draws the frame stretched over the window's client area. sRect and dRect may point to a
        /// RECT (left, top, right, bottom) to draw part of the frame or into part of the window;
        /// IntPtr.Zero means the whole. Without a frame nothing is drawn.
        /// </summary>
        public static dvpStatus dvpDrawPicture(ref dvpFrame frame, IntPtr data, IntPtr hWnd, IntPtr sRect, IntPtr dRect)
        {
            Control window = Control.FromHandle(hWnd);
            if (window == null)
            {
                return dvpStatus.BadHandle;
            }
            if (data == IntPtr.Zero || frame.iWidth <= 0 || frame.iHeight <= 0)
            {
                return dvpStatus.BadParameter;
            }
            Rectangle source = Rectangle.Intersect(ReadRect(sRect, new Rectangle(0, 0, frame.iWidth, frame.iHeight)),
                                                   new Rectangle(0, 0, frame.iWidth, frame.iHeight));
            Rectangle target = ReadRect(dRect, window.ClientRectangle);
            if (source.Width <= 0 || source.Height <= 0 || target.Width <= 0 || target.Height <= 0)
            {
                return dvpStatus.BadParameter;
            }
            // Scaled while converting, so only the window's pixels are made and drawn unscaled.
            using (Bitmap bmp = ToBitmap(ref frame, data, source, target.Size))
            using (Graphics g = window.CreateGraphics())
            {
                g.DrawImageUnscaled(bmp, target.Location);
            }
            return dvpStatus.OK;
        }

        private static IEnumerable<string> CameraFiles()
        {
            string dir = Environment.GetEnvironmentVariable("DVP_CAMERA_DIR");
            if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir))
            {
                return new string[0];
            }
            return Directory.GetFiles(dir)
                .Where(f => imageExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .OrderBy(f => Path.GetFileName(f), StringComparer.Ordinal);
        }

        private static Device Find(uint handle)
        {
            lock (devices)
            {
                handles.TryGetValue(handle, out Device dev);
                return dev;
            }
        }

        /// <summary>
        /// Reads the camera's file again when its time has changed. A file that cannot be read
        /// keeps the last image until it changes again; a removed file is a lost camera.
        /// </summary>
        private static bool Reload(Device dev)
        {
            if (!File.Exists(dev.Path))
            {
                return false;
            }
            DateTime fileTime = File.GetLastWriteTimeUtc(dev.Path);
            if (dev.Grey != null && fileTime == dev.FileTime)
            {
                return true;
            }
            try
            {
                using (Bitmap bmp = new Bitmap(new MemoryStream(File.ReadAllBytes(dev.Path))))
                {
                    int w = bmp.Width, h = bmp.Height;
                    int[] argb = ReadPixels(bmp);
                    byte[] grey = new byte[w * h];
                    for (int i = 0; i < grey.Length; i++)
                    {
                        int c = argb[i];
                        grey[i] = (byte)((((c >> 16) & 255) * 299 + ((c >> 8) & 255) * 587 + (c & 255) * 114 + 500) / 1000);
                    }
                    dev.Grey = grey;
                    dev.Width = w;
                    dev.Height = h;
                }
            }
            catch (Exception)
            {
                //文件不完整:沿用上一帧,文件再变化时重读
            }
            dev.FileTime = fileTime;
            return dev.Grey != null;
        }

        private static int[] ReadPixels(Bitmap bmp)
        {
            int w = bmp.Width, h = bmp.Height;
            int[] argb = new int[w * h];
            BitmapData bits = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < h; y++)
            {
                Marshal.Copy(bits.Scan0 + y * bits.Stride, argb, y * w, w);
            }
            bmp.UnlockBits(bits);
            return argb;
        }

        /// <summary>
        /// Makes a bitmap of the given size from the source part of the frame, nearest pixel.
        /// </summary>
        private static Bitmap ToBitmap(ref dvpFrame frame, IntPtr data, Rectangle source, Size size)
        {
            byte[] grey = new byte[frame.iWidth * frame.iHeight];
            Marshal.Copy(data, grey, 0, grey.Length);
            int[] columns = new int[size.Width];
            for (int x = 0; x < size.Width; x++)
            {
                columns[x] = source.X + (int)((long)x * source.Width / size.Width);
            }
            int[] row = new int[size.Width];
            Bitmap bmp = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppRgb);
            BitmapData bits = bmp.LockBits(new Rectangle(Point.Empty, size), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            for (int y = 0; y < size.Height; y++)
            {
                int start = (source.Y + (int)((long)y * source.Height / size.Height)) * frame.iWidth;
                for (int x = 0; x < size.Width; x++)
                {
                    row[x] = unchecked((int)0xFF000000) | grey[start + columns[x]] * 0x010101;
                }
                Marshal.Copy(row, 0, bits.Scan0 + y * bits.Stride, size.Width);
            }
            bmp.UnlockBits(bits);
            return bmp;
        }

        private static Rectangle ReadRect(IntPtr rect, Rectangle whole)
        {
            if (rect == IntPtr.Zero)
            {
                return whole;
            }
            int[] ltrb = new int[4];
            Marshal.Copy(rect, ltrb, 0, 4);
            return Rectangle.FromLTRB(ltrb[0], ltrb[1], ltrb[2], ltrb[3]);
        }
    }
}
