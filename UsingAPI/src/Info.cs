/*
 * Reads processor and memory details through kernel32: each method creates an empty struct, passes
 * it by reference for the native call to fill, and returns it.
 */
using System;
using System.Runtime.InteropServices;

namespace UsingAPI
{
    public class Info
    {
        /// <summary>
        /// Processor type codes for callers to compare against; this class never reads them.
        /// </summary>
        public const int PROCESSOR_INTEL_386 = 386;
        public const int PROCESSOR_INTEL_486 = 486;
        public const int PROCESSOR_INTEL_PENTIUM = 586;
        public const int PROCESSOR_MIPS_R4000 = 4000;
        public const int PROCESSOR_ALPHA_21064 = 21064;
        
        [DllImport("kernel32")]  
        private static extern void GetSystemInfo(ref SystemInfo pSI);  
        
        [DllImport("kernel32")]  
        private static extern void GlobalMemoryStatus(ref MemoryStatus buf);
        
        public static SystemInfo Processor()  
        {  
            try
            {  
                SystemInfo pSI = new SystemInfo();  
                GetSystemInfo(ref pSI);
                return pSI;  
            }  
            catch(Exception exc)
            {  
                // Rethrows as a plain Exception carrying only the message, dropping the original
                // type and stack trace.
                throw new Exception(exc.Message);             
            }  
        }  
        
        public static MemoryStatus Memory()  
        {  
            try
            {  
                MemoryStatus ms = new MemoryStatus();  
                // Same by-reference fill as in Processor, here for memory figures.
                GlobalMemoryStatus(ref ms);  
                return ms;  
            }  
            catch(Exception exc)
            {  
                throw new Exception(exc.Message);             
            }  
        }  
    }
}
