/*
 * Registers keys and checks them, binding each key to this machine. AddKey asks the remote service
 * whether the key may be registered. It then stores the key, plus a hash of the key and this
 * machine's MAC address, under HKCU\FsValidity. KeyValid re-reads both values and recomputes the
 * hash. When the server is reachable, it also asks whether the key is still in use, and clears the
 * stored values on a negative answer. CheckFsDatabase posts key, MAC and hash as form data and
 * counts only the reply "1" as success.
 */
using System;
using System.Data;
using System.Management;
using System.Text;
using System.Net;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;

namespace DrariNor
{
    public class Register
    {
        /// <summary>
        /// Shows a warning and returns false on every failure. The noMoreReg flag, set only by the
        /// check request, separates an exhausted key from an invalid key or a failed connection.
        /// </summary>
        public bool AddKey(string key)
        {
            bool noMoreReg = false;
            bool checkKey = ClickBankApi.CheckFsDatabase(key, false, ref noMoreReg);
            if (!checkKey && !noMoreReg)
            {
                Helper.ShowWarning("Unable to check key validity or key is not valid,\nplease make sure you are online.");
                return false;
            }
            else if (!checkKey && noMoreReg)
            {
                Helper.ShowWarning("You have no more registrations left with this key.");
                return false;
            }

            // Only reached after the server accepts the key, so nothing is stored locally without
            // a positive check.
            bool enter = EnterSerial(key);
            if (!enter)
            {
                Helper.ShowWarning("Key was not inserted successfully.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Creates the subkey if it is missing and writes Name, then Name2. Any registry exception
        /// gives false, and Name may already be written when Name2 fails.
        /// </summary>
        private bool EnterSerial(string key) 
        {
            try
            {
                RegistryKey key1 = Registry.CurrentUser.CreateSubKey("FsValidity");
                key1.SetValue("Name", key);
                key1.Close();

                RegistryKey key2 = Registry.CurrentUser.CreateSubKey("FsValidity");
                key2.SetValue("Name2", Helper.CreateHash(key, Helper.GetMACAddress()));
                key2.Close();

                return true;
            }
            catch (Exception e) { return false;}
        }

        /// <summary>
        /// Offline, the result rests only on the local hash match. Online, a negative answer, which
        /// includes any failed request, deletes both values, so every later call returns false at
        /// the first null check.
        /// </summary>
        internal bool KeyValid()
        {
            // Read in 
            object o1 = Registry.GetValue(@"HKEY_CURRENT_USER\FsValidity", "Name", null);
            // Registry.GetValue returns null here both when the subkey is missing and when the
            // value is missing; either counts as unregistered.
            if (o1 == null) return false;

            object o2 = Registry.GetValue(@"HKEY_CURRENT_USER\FsValidity", "Name2", null);
            if (o2 == null) return false;

            // Check validity
            bool check = CheckSerial(o1.ToString(), o2.ToString());
            if (!check) return false;

            if (Online)
            {
                bool noMoreReg = false;
                check = ClickBankApi.CheckFsDatabase(o1.ToString(), true, ref noMoreReg);
                if (!check)
                {
                    DeleteRegistry();
                }
            }

            return check;
        }

        /// <summary>
        /// Removes both values but leaves the FsValidity subkey in place; nothing happens when the
        /// subkey is absent.
        /// </summary>
        private void DeleteRegistry() 
        {
            using (RegistryKey myKey = Registry.CurrentUser.OpenSubKey("FsValidity", true))
            {
                if (myKey != null)
                {
                    myKey.DeleteValue("Name");
                    myKey.DeleteValue("Name2");
                }
            }
        }

        /// <summary>
        /// The hash is recomputed from the stored key and the current MAC address, so copied values
        /// fail whenever GetMACAddress returns something different.
        /// </summary>
        private bool CheckSerial(string key, string hash)
        {
            string myHash = Helper.CreateHash(key, Helper.GetMACAddress());
            return hash == myHash;
        }

        /// <summary>
        /// Checks reachability by posting an empty form body; any exception makes it false. Each
        /// read sends a new request.
        /// </summary>
        public bool Online
        {
            get
            {
                WebRequest request = WebRequest.Create("http://www.vendor.example/app/orders/checkonline.php");
                request.Method = "POST";
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(string.Format(""));
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = bytes.Length;
                try
                {
                    Stream st = request.GetRequestStream();
                    st.Write(bytes, 0, bytes.Length);
                    st.Close();
                    request.GetResponse(); //Error 500 will throw an error here.
                    return true;
                }
                catch (Exception ex) { return false; }
            }
        }       
    }

    public static class ClickBankApi
    {
        /// <summary>
        /// checkInUse picks the in-use endpoint over the registration-check endpoint. Only a reply
        /// of exactly "1" returns true. Any other reply or an exception returns false, leaving
        /// noMoreReg as it was.
        /// </summary>
        public static bool CheckFsDatabase(string key, bool checkInUse, ref bool noMoreReg)
        {
            string mac = Helper.GetMACAddress();
            string hash = Helper.CreateHash(key, mac);
            WebRequest request = WebRequest.Create(checkInUse?"http://www.vendor.example/app/orders/checkuse.php":"http://www.vendor.example/app/orders/checkkey.php");
           
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(string.Format("key={0}&mac={1}&hash={2}", key, mac, hash));
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = bytes.Length;

            try
            {
                Stream st = request.GetRequestStream();
                st.Write(bytes, 0, bytes.Length);

                using (WebResponse response = request.GetResponse())
                {
                    st = response.GetResponseStream();
                    using (StreamReader rd = new StreamReader(st))
                    {
                        string result = rd.ReadToEnd().ToString();
                        st.Close();
                        // "4" means no registrations left, but only on the registration check; the
                        // in-use check ignores it.
                        if (!checkInUse && result == "4") noMoreReg = true;
                        return result == "1";
                    }
                }
            }
            catch (Exception ex) { return false; }
        }
    }
}
