/*
 * Declares the native interface to FibreLocation.dll and the structures passed across it. Every
 * import binds to the same exported Execute function with the cdecl convention, so the method
 * names only give each call its own managed signature. The first unsigned argument selects the
 * operation, and the last argument's type matches what that operation reads or writes. The nested
 * structs follow the native memory layout field by field.
 */
using System;
using System.Runtime.InteropServices;
namespace 三电极熔接系统
{
    public class DllInvoke
    {
        /// <summary>
        /// The handle is passed by ref so the native side can write the new session handle back
        /// into the caller's variable; the bitmap description is also passed by reference.
        /// </summary>
        [DllImport("FibreLocation.dll", EntryPoint = "Execute", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Create(ref IntPtr handle, uint f1, uint f2, ref BitmapInfo bitmap);

        [DllImport("FibreLocation.dll", EntryPoint = "Execute", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Delete(IntPtr handle, uint f1, uint f2, IntPtr notused);

        [DllImport("FibreLocation.dll", EntryPoint = "Execute", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Partition(IntPtr handle, uint f1, uint f2, ref int count);

        [DllImport("FibreLocation.dll", EntryPoint = "Execute", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Location(IntPtr handle, uint f1, uint f2, ref int count);

        [DllImport("FibreLocation.dll", EntryPoint = "Execute", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Getpartitionresult(IntPtr handle, uint f1, uint f2, IntPtr notused);

        [DllImport("FibreLocation.dll", EntryPoint = "Execute", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Getlocationresult(IntPtr handle, uint f1, uint f2, ref FIBREINFO info);


        /// <summary>
        /// These values are the Windows compression codes used in bitmap headers.
        /// </summary>
        public enum BitmapCompressionMode : uint
        {
            BI_RGB = 0,
            BI_RLE8 = 1,
            BI_RLE4 = 2,
            BI_BITFIELDS = 3,
            BI_JPEG = 4,
            BI_PNG = 5
        }

        /// <summary>
        /// The native side receives the bitmap description followed directly by the rectangle, in
        /// this field order.
        /// </summary>
        public struct BitmapInfo
        {
            public tagBITMAP bitmap;
            public Rect rect;
        }



        /// <summary>
        /// Field order and the fixed array sizes set the byte layout the native side fills in. Each
        /// ByValArray field is inlined as exactly four floats, and Reserved adds a fixed 74-byte
        /// tail.
        /// </summary>
        public struct FIBREINFO
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.R4)]
            public float[] Location;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.R4)]
            public float[] Endface;	// in degrees
            public float Diameter;	// the total diameter (with cladding and coating) in units of micrometers (um)
            public int Direction;   // 1 - horizontal, 2 - vertical
            public int FibreType;
            public float CleavingAngle;	// in degrees
            public float Taper;	// in degrees
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 74, ArraySubType = UnmanagedType.U1)]
            public byte[] Reserved;   // reserved & should be set to 0
        }

        public struct Rect
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }



        /// <summary>
        /// Mirrors the Win32 BITMAP structure field for field; bmBits is a raw pointer to the pixel
        /// rows and is passed across unchanged.
        /// </summary>
        public struct tagBITMAP
        {
            public int bmType;
            public int bmWidth;
            public int bmHeight;
            public int bmWidthBytes;
            public ushort bmPlanes;
            public ushort bmBitsPixel;
            public IntPtr bmBits;
        }
    }

}
