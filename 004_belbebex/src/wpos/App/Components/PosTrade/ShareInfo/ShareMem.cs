/*
 * Creates a named Windows file mapping through kernel32 calls and maps a writable view of it. A
 * marshaled structure is then copied to the start of the view, where another process that opens
 * the same name can read it. Init must succeed before Write copies anything. Close unmaps the view
 * and closes the handle, and the finalizer also calls it. Each write starts at offset zero and
 * replaces the previous contents.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

using log4net;

namespace belbebex.wpos.App.Components.PosTrade.ShareInfo
{
    //提供共享内存方式的进程间数据交换存取接口
    //.net framework没有提供直接使用共享内存的类库，通过win32API CreateFileMapping进行间接的访问

    public class ShareMem
    {
        /// <summary>
        /// Holds the mapping handle returned by CreateFileMapping; zero until Init succeeds, and
        /// reset to zero by Close.
        /// </summary>
        IntPtr _fileHandle = IntPtr.Zero;                //共享内存指向的文件句柄
        IntPtr _mappingBaseAddr = IntPtr.Zero;	         //共享内存的基地址

        string _fileName;
        /// <summary>
        /// Guards both Write and Close. It is set to true only after the handle and the view both
        /// exist.
        /// </summary>
        bool _initialized = false;
        const int ERROR_ALREADY_EXISTS = 183; //该共享文件已存在，表示共享内存已存在
        const int FILE_MAP_WRITE = 0x0002;	  //共享内存访问形式：可读写
        const int PAGE_READWRITE = 0x04;
        /// <summary>
        /// Passing -1 as the file handle makes Windows back the mapping with the system paging file
        /// rather than a file on disk.
        /// </summary>
        const int INVALID_HANDLE_VALUE = -1; //未将共享内存文件映射到内存可分配的32位虚拟空间时指向的标识

        /// <summary>
        /// The capacity that was actually requested, after clamping. Write rejects any size larger
        /// than this.
        /// </summary>
        long _allocatedSpaceSize = 0;

        //DllImport强制编译器自动调用Kernel32的函数CreateFileMapping
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr CreateFileMapping(
            int hFile,					//是要用来创建内存映射体对象的共享文件的初始句柄。
            IntPtr lpAttributes,		//SECURITY_ATTRIBUTES，设置是否允许继承句柄。NULL表示子进程不继承此内核对象的句柄
            uint flProtect,				//共享内存的访问保护类型：可读写等
            uint dwMaxSizeHi,			//共享内存对象大小的高32位，若hFile是INVALID_HANDLE_VALUE，则必须大于0
            uint dwMaxSizeLow,			//共享内存对象大小的低32位
            string lpName);             //共享内存名


        //DllImport强制编译器自动调用Kernel32的函数MapViewOfFile
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr MapViewOfFile(
            IntPtr hFileMapping,		//共享内存对象句柄
            uint dwDesiredAccess,		//共享内存的访问模式：可读写等
            uint dwFileOffsetHigh,      //共享内存偏移地址的高32位（0表示从头开始）               
            uint dwFileOffsetLow,		//共享内存偏移地址的低32位（0表示从头开始）
            uint dwNumberOfBytesToMap); //把多少字节映射到内存，0表示全部映射

        //UnmapViewOfFile
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        static extern bool UnmapViewOfFile(IntPtr pvBaseAddress); //指针，指向要撤消映射视图的已映射文件

        //CloseHandle
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        static extern bool CloseHandle(
            IntPtr handle);             //句柄

        [DllImport("kernel32")]
        static extern int GetLastError(); 

        private static readonly ILog _log = LogManager.GetLogger(typeof(ShareMem));

        /// <summary>
        /// Lets an instance that is dropped without calling Close still unmap its view. Close does
        /// nothing if the instance is already closed.
        /// </summary>
        ~ShareMem()
        {
            Close();
        }

        /// <summary>
        /// 初始化共享内存
        /// </summary>
        /// <param name="memFileName">共享内存的文件名（包含完整路径）</param>
        /// <param name="longSize">分配的共享内存字节数</param>
        /// <returns>0 - 成功；非0 - 失败</returns>
        public int Init(string memFileName, long longSize)
        {
            // Return codes: 1 for an empty name, -1 if a file exists at that path, 2 if the
            // mapping fails, 3 if the view fails, 0 on success.
            if (memFileName == null || memFileName.Length <= 0)
            {
                _log.Error("共享内存文件名称不能为空，初始化失败");
                return 1;
            }

            // The name is also checked as a file system path, although the mapping itself is a
            // named kernel object rather than a disk file.
            if (File.Exists(memFileName))
            {
                _log.ErrorFormat("共享内存文件 {0} 已存在，初始化失败", memFileName);
                return -1;
            }

            FileInfo aFileInfo = new FileInfo(memFileName);

            //分配内存容量大小检查
            if (longSize <= 0 || longSize > 1024 * 1024 *8) // 8M
                longSize = 1024 * 1024 * 8;
            // Zero, negative or oversized requests become 8 MiB (8,388,608 bytes). For example, 0
            // becomes 8388608 and 4096 stays 4096. Because of the cap, the value always fits the
            // low 32-bit size argument.
            _allocatedSpaceSize = longSize;

            //建立共享内存
            _fileHandle = CreateFileMapping(INVALID_HANDLE_VALUE, //共享内存文件句柄，0xFFFFFFFF是在内存可分配的32位虚拟空间中给共享内存分配
                 IntPtr.Zero,           //security
                 PAGE_READWRITE,        //允许读写
                 0,                     //分配共享内存对象大小的高32位
                 (uint)longSize,        //分配共享内存对象大小的低32位
                 memFileName);          //共享内存名

            if (_fileHandle == IntPtr.Zero)
            {
                _initialized = false;
                _log.ErrorFormat("共享内存文件 {0} 创建失败", memFileName);
                return 2;
            }

            bool aborn = GetLastError() == ERROR_ALREADY_EXISTS;

            //创建内存映射
            _mappingBaseAddr = MapViewOfFile(_fileHandle,   //欲映射到内存的hFileMapping对象句柄
                 FILE_MAP_WRITE,//允许读写
                 0,   //偏移高位
                 0,   //偏移低位
                 (uint)longSize);//把多少字节映射到内存，0表示全部映射

            // On this failure the handle is closed here before returning 3. Because _initialized
            // stays false, a later Close does not touch it again.
            if (_mappingBaseAddr == IntPtr.Zero)
            {
                _initialized = false;
                _log.ErrorFormat("共享内存文件 {0} 创建内存映射失败", memFileName);
                CloseHandle(_fileHandle);
                return 3;
            }

            // Set only after both steps succeed, so Close runs its unmap and close only when both
            // resources exist.
            _initialized = true;

            _fileName = memFileName;
            // The {3:X} format writes the base address in hexadecimal.
            _log.InfoFormat("共享内存文件 {0}\\{1} 初始化成功，分配空间大小={2}，内存映射基地址={3:X}",
                            aFileInfo.DirectoryName, aFileInfo.Name,
                            _allocatedSpaceSize, _mappingBaseAddr.ToInt64());
            return 0;
        }

        /// <summary>
        /// 关闭共享内存
        /// </summary>
        public void Close()
        {
            // Close may be called any number of times. The finally block resets every field even
            // if the unmap or close call throws, so the object always ends up uninitialized.
            if (_initialized == true)
            {
                try
                {
                    UnmapViewOfFile(_mappingBaseAddr);
                    CloseHandle(_fileHandle);
                    _log.InfoFormat("共享内存文件 {0} 关闭成功", _fileName);
                }
                finally
                {
                    _initialized = false;
                    _fileName = null;
                    _mappingBaseAddr = IntPtr.Zero;
                    _fileHandle = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// 往共享内存写数据
        /// </summary>
        /// <param name="obj">要写的数据结构</param>
        /// <param name="size">结构的大小,可以通过Marshal.SizeOf(typeof(型名))得到</param>
        /// <returns></returns>
        public int Write(object obj, int size)
        {
            // The size check runs before the initialization check, so an oversized write on an
            // uninitialized object returns 2 rather than 1.
            if (size > _allocatedSpaceSize)
            {
                _log.ErrorFormat("写入共享内存的数据大小 {0} 超过限制字节数 {1}", size, _allocatedSpaceSize);
                return 2;
            }

            // Data always goes to the start of the view, so each write replaces the last one. obj
            // must be a structure or formatted class that Marshal.StructureToPtr can lay out.
            if (_initialized == true)
            {
                // fDeleteOld is false, so whatever structure is already at the base address is
                // overwritten without being freed.
                Marshal.StructureToPtr(obj, _mappingBaseAddr, false);
            }
            else
            {
                _log.Error("共享内存还没有被初始化，无法写入数据");
                return 1;
            }
            _log.ErrorFormat("写入共享内存成功，数据大小 {0}", size);

            return 0;
        }
    }
}
