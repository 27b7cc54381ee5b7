/*
 * Gates start-up on usage data stored under a registry key in the local machine hive. It reads
 * four stored values, passes each through CodeClass.Decrypt, and compares the resulting first-use
 * and last-use dates and day counts with the current time. If every check passes, the main form
 * runs. Any exception from reading, converting or the explicit throws sends control to an
 * activation dialog instead, and the main form then opens only if that dialog returns OK.
 */
using MetroFramework.Forms;
using System;
using System.Windows.Forms;

using Microsoft.Win32;
namespace 三电极熔接系统
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            CodeClass codeClass = new CodeClass();
            RegistryKey hklm = Registry.LocalMachine;
            RegistryKey software = hklm.CreateSubKey(MainForm.registryKeyPath);
            try
            {
                // If a value is missing, GetValue yields nothing to call ToString on, and the
                // resulting exception also leads to the activation dialog.
                string sDate = software.GetValue("firstUseDate").ToString();
                string eDate = software.GetValue("lastUseDate").ToString();
                string rTime = software.GetValue("RemainTime").ToString();
                string gDays = software.GetValue("useDays").ToString();
                DateTime fTime = Convert.ToDateTime(CodeClass.Decrypt(sDate));//软件首次使用日期    
                DateTime lTime = Convert.ToDateTime(CodeClass.Decrypt(eDate));//软件上次使用日期
                // When the decrypted day count is "--", there is no day limit, and only the order
                // of the dates is checked in the else branch.
                if (CodeClass.Decrypt(gDays).ToString() != "--")
                {
                    System.Double remainT = Convert.ToDouble(CodeClass.Decrypt(rTime));
                    System.Double usedays = Convert.ToDouble(CodeClass.Decrypt(gDays));
                    DateTime cTime = System.DateTime.Now;
                    // For example, a first use ten days ago with useDays 30 gives about 10, which
                    // does not exceed the limit, so start-up continues.
                    double iDays = (cTime - fTime).TotalDays;//计算与首次使用日期相差天数
                    if (iDays > usedays)
                    {
                        MessageBox.Show("软件试用到期，请重新注册！");
                        throw new Exception();
                    }
                    // Start-up needs three things: the clock must be past the last recorded use,
                    // the last use no earlier than the first, and the stored remaining time no
                    // larger than the day limit.
                    if (cTime > lTime && lTime >= fTime && usedays >= remainT)
                    {
                        Application.Run(new MainForm());
                    }
                    else
                    {
                        throw new Exception();
                    }
                }
                else
                {
                    DateTime cTime = System.DateTime.Now;
                    if (cTime > lTime && lTime >= fTime)
                    {
                        Application.Run(new MainForm());
                    }
                    else
                    {
                        throw new Exception();
                    }
                }
            }
            catch (Exception)
            {
                ActiveForm af = new ActiveForm();
                af.ShowDialog();
                if (af.DialogResult == DialogResult.OK)
                {
                    af.Dispose();
                    Application.Run(new MainForm());
                }
            }
        }
    }
}
