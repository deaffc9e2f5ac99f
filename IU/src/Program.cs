/*
 * Gathers the Windows version and bitness, the current culture's language tag and the first
 * IP-enabled network adapter's MAC address, then posts them with an install flag as a form to a
 * stats URL and prints the reply. Main only passes the flag, SendInstallStats builds and sends the
 * request, and GetOSInfo uses WMI first and falls back to the Environment-based legacy helpers for
 * any part WMI did not yield.
 */
using System;
using System.Linq;
using System.Text;

using System.Management;

using System.Net;

using System.Web;
using System.Runtime.InteropServices;
  

namespace IU
{   
    class Program
    {
        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);  
          [DllImport("user32.dll")]
private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

[DllImport("kernel32")]
public static extern IntPtr GetConsoleWindow();



[STAThread]
static void Main(string[] args)
{
    try{
        // With no arguments, args[0] throws and the empty catch ends the program silently; any
        // first argument other than "install" sends 0.
        SendInstallStats(false,(args[0]=="install"?1:0));
    }
    catch{}; 
}


/// <summary>
/// On the first failure it calls itself once with secondTry set; only a second failure prints the
/// exception message.
/// </summary>
static void SendInstallStats(bool secondTry, int install)
{
// Only the OS string is URL-encoded because it holds spaces; the MAC is hex digits and the locale
// a tag such as "en-US".
string os = HttpUtility.UrlEncode(GetOSInfo()); //OS
string locale = GetLocale();  //Locale
string mac = GetMACAddress(); //MAC

WebRequest request = WebRequest.Create("http://www.stats-server.example/app/orders/stats.php");

System.Text.Encoding encoding = System.Text.Encoding.UTF8; 

byte[] bytes = encoding.GetBytes(string.Format("mac={0}&locale={1}&os={2}&install={3}",mac,locale,os,install));

request.Method = "POST";
request.ContentType = "application/x-www-form-urlencoded";
// The length is the UTF-8 byte count, not the character count, so the body and header match.
request.ContentLength = bytes.Length;
 
try{
    using (var requestStream = request.GetRequestStream())
        requestStream.Write(bytes, 0, bytes.Length);
 
    using (var response = request.GetResponse())
    {
        var responseStream = response.GetResponseStream();
        using (var streamReader = new System.IO.StreamReader(responseStream))
        {
            string s= streamReader.ReadToEnd();
            responseStream.Close();
            Console.WriteLine(s);
        }
    }
}
catch (Exception e)
{
    if(!secondTry){
        SendInstallStats(true,install);
    }
    else
    {
        Console.WriteLine(e.Message);
    }
}
}


 /// <summary>
 /// IetfLanguageTag gives forms like "en-US" from the thread's current culture.
 /// </summary>
 static string GetLocale()
 {
    return System.Threading.Thread.CurrentThread.CurrentCulture.IetfLanguageTag;
 }
    

/// <summary>
/// If several WMI rows come back, the last one's caption and architecture win.
/// </summary>
static string GetOSInfo()
{
    ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM  Win32_OperatingSystem");

    //Variable to hold our return value
    string operatingSystem = "";
    int arch = 0;
    try
    {
        foreach (ManagementObject wmi in searcher.Get())
        {
            object val = wmi.GetPropertyValue("Caption");
            if (val != null)
            {
                string caption = val.ToString();

                // Symbols such as registered-trademark signs are removed, so a caption like
                // "Microsoft Windows 7 Professional" becomes "Windows 7 Professional" after the
                // 9-character "Microsoft" prefix is cut and the result is trimmed.
                string name = System.Text.RegularExpressions.Regex.Replace(caption, "[^A-Za-z0-9 ]", "");
                if(name.StartsWith("Microsoft"))
                {
                    name=name.Substring(9);
                }

                operatingSystem=name.Trim();
                if(!string.IsNullOrEmpty(operatingSystem))
                {
                    try
                    {
                        object sp = wmi.GetPropertyValue("ServicePackMajorVersion");
                        // A major version of "0" counts as no service pack, so the Environment
                        // service pack string is tried instead.
                        if (sp != null && sp.ToString() != "0")
                        {
                            operatingSystem += " Service Pack " + sp;
                        }
                        else
                        {
                            operatingSystem += GetOSServicePackLegacy();    
                        }
                    }
                    catch (Exception)
                    {
                        operatingSystem += GetOSServicePackLegacy();
                    }
                }

                object v = null;
                try
                {
                    v=wmi.GetPropertyValue("OSArchitecture");
                    if(v!=null)
                    {
                        string s=v.ToString();
                        // Any architecture text containing "64", such as "64-bit", gives 64; all
                        // other text gives 32.
                        arch= s.Contains("64") ? 64 : 32;
                    }
                }
                catch(Exception)
                {
                    
                }
                
            }
        }
    }
    catch (Exception)
    {
    }

    // Both fallbacks run independently, so a WMI caption can be paired with the
    // environment-derived bitness, e.g. "Windows 7 Professional 64-bit".
    if (operatingSystem == "")
    {
        operatingSystem = GetOSLegacy();
    }
    if(arch==0)
    {
        arch=GetOSArchitectureLegacy();
    }

    return operatingSystem +" "+arch+"-bit";
} 

//Get operating system information.
 static string GetOSLegacy()
{
//Get Operating system information.
OperatingSystem os = Environment.OSVersion;
//Get version information about the os.
Version vs = os.Version;
    
//Variable to hold our return value
string operatingSystem =  "";
    
// Names are returned without a "Windows" prefix, and unmatched version numbers leave the string
// empty.
if (os.Platform == PlatformID.Win32Windows)
{
    //This is a pre-NT version of Windows
    switch (vs.Minor)
    {
        case 0:
            operatingSystem = "95";
            break;
        case 10:
            // 98 Second Edition is 4.10.2222; the "A" is not part of the version number.
            if (vs.Build == 2222)
                operatingSystem = "98SE";
            else
                operatingSystem = "98";
            break;
        case 90:
            operatingSystem = "Me";
            break;
        default:
            break;
    }
}
else if (os.Platform == PlatformID.Win32NT)
{
    switch (vs.Major)
    {
        case 3:
            operatingSystem = "NT 3.51";
            break;
        case 4:
            operatingSystem = "NT 4.0";
            break;
        case 5:
            if (vs.Minor == 0)
                operatingSystem = "2000";
            else
                operatingSystem = "XP";
            break;
        case 6:
            if (vs.Minor == 0)
                operatingSystem = "Vista";
            else if (vs.Minor == 1)
                operatingSystem = "7";
            else if (vs.Minor == 2)
                operatingSystem = "8";
            else
                operatingSystem = "8.1";
            break;
        default:
            break;
    }
}
//Make sure we actually got something in our OS check
//We don't want to just return " Service Pack 2"
//That information is useless without the OS version.
if (operatingSystem != "")
{
    //Got something.  Let's append the service pack.
    operatingSystem +=  GetOSServicePackLegacy() ;
   
}
    
//Return the information we've gathered.
return operatingSystem;
} 

 static string GetOSServicePackLegacy() {
    //Get Service pack information
    OperatingSystem os = Environment.OSVersion;
    string sp = os.ServicePack;
     // A leading space is added so the result can be appended directly; an empty or single-space
     // value adds nothing.
     if (sp != "" && sp != " ")
     {return " " + sp;};
    return "";
} 

 static int GetOSArchitectureLegacy() {
    
    string pa = System.Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
    // Only the first three characters are compared, case-insensitively, so "x86" gives 32 while
    // "AMD64" or "IA64" gives 64; an unset variable gives 32.
    if (!string.IsNullOrEmpty(pa) && String.Compare(pa, 0, "x86", 0, 3, true) != 0)
        return 64;
    else
        return 32;
} 


public static void HideConsole() {
    IntPtr hWnd = GetConsoleWindow();
    // Passing 0 to ShowWindow hides the console window; nothing happens when the process has no
    // console.
    if (hWnd != IntPtr.Zero) ShowWindow(hWnd, 0);
}


public static string GetMACAddress()
{
    ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
    ManagementObjectCollection moc = mc.GetInstances();
    string macAddress = string.Empty;
    foreach (ManagementObject mo in moc)
    {
        // The loop stops at the first adapter with IPEnabled true, disposing each object it
        // visits; if none qualifies the result stays empty.
        if (macAddress == string.Empty)
        {
            if ((bool)mo["IPEnabled"] == true)
            {
                macAddress = mo["MacAddress"].ToString();
                mo.Dispose();
                break;
            }
        }
        mo.Dispose();
    }
    moc.Dispose();
    mc.Dispose();

    // Colons are removed, so "00:1A:2B:3C:4D:5E" becomes "001A2B3C4D5E".
    macAddress = macAddress.Replace(":", "");
    return macAddress;
}

} 

} 
