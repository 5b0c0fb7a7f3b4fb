/*
 * Checks the language switch on the settings page and clsmain's INI lookup and write rules. The
 * first test copies the Language folder next to Application.StartupPath, switches to English and
 * back, and checks texts in SysInfo, FrmMain and FrmBuilds. Its finally block resets the language
 * and reloads SysInfo. It deletes the folder and Key.dat only if the test created them. The second
 * test writes an INI file by hand, reads and edits it, and compares the whole resulting text.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Lift.Tests
{
    public class LanguageTests : TestDB
    {
        // 设置页的语言按钮 RLanguage0/2 → RdLag0_Click → MySet.Lang, WriteDAT, setGUILag (读程序目录下的 Language/*.ini)
        [Fact]
        public void EnglishButton_MainWindowAndMessages_ThenChineseAgain()
        {
            // 测试时 Application.StartupPath 是测试宿主的目录: 把输出目录的 Language 放过去, 用完删除
            string lag = Path.Combine(Application.StartupPath, "Language"), key = Path.Combine(Application.StartupPath, "Key.dat");
            // These flags record what existed beforehand, so cleanup removes only what this test
            // added.
            bool made = !Directory.Exists(lag), hadKey = File.Exists(key);
            Directory.CreateDirectory(lag);
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language")))
                File.Copy(f, Path.Combine(lag, Path.GetFileName(f)), true);
            try
            {
                // The system setup must succeed before FrmMain is built.
                Assert.True(Program.IniSystem());
                using (FrmMain f = new FrmMain())
                {
                    ((RadioButton)f.Controls.Find("RLanguage2", true)[0]).PerformClick();
                    Assert.Equal(2, clsmain.MySet.Lang);
                    Assert.Equal("Wrong password, please enter the correct password!", clsmain.SysInfo[1]);
                    Assert.Equal("Settings", f.Controls.Find("BtnMnu5", true)[0].Text);
                    using (FrmBuilds b = new FrmBuilds())
                        Assert.Equal("Select department", b.Text);

                    ((RadioButton)f.Controls.Find("RLanguage0", true)[0]).PerformClick();
                    Assert.Equal(0, clsmain.MySet.Lang);
                    Assert.Equal("密码错误,请输正确的密码!", clsmain.SysInfo[1]);
                    Assert.Equal("系统设置", f.Controls.Find("BtnMnu5", true)[0].Text);
                }
            }
            finally
            {
                // Lang is reset and SysInfo reloaded even after a failure, so later tests see
                // Chinese texts again.
                clsmain.MySet.Lang = 0;
                clsmain.IniSysInfo();
                if (made) Directory.Delete(lag, true);
                if (!hadKey) File.Delete(key);
            }
        }

        // Windows 的 INI 规则: 节名键名不分大小写, 取第一个, 值去空格和引号; 写入改已有的键或加到节末
        [Fact]
        public void Ini_WindowsLookupRules()
        {
            string p = Path.GetTempFileName();
            try
            {
                // [FrmX] holds Key1 and key1. Lookup takes the first one, trims the spaces around
                // it and strips the quotes, but keeps the inner spaces, giving " x ".
                File.WriteAllText(p, "[a]\nk=1\n[FrmX]\n  Key1 =  \" x \" \nkey1=2\n\n[b]\n");
                Assert.Equal(" x ", clsmain.IniReadValue("frmx", "KEY1", p, "d", 0));
                // Section [b] has no key k. The k in [a] is not used, so the default "d" comes
                // back.
                Assert.Equal("d", clsmain.IniReadValue("b", "k", p, "d", 0));
                clsmain.IniWriteValue("FRMX", "key2", "中文", p);
                clsmain.IniWriteValue("a", "K", "3", p);
                clsmain.IniWriteValue("c", "k", "4", p);
                // key2 is placed after FrmX's last key and before the blank line. K=3 replaces k=1
                // with the caller's casing. The missing section [c] is appended at the end. Line
                // endings are normalized before comparing.
                Assert.Equal("[a]\nK=3\n[FrmX]\n  Key1 =  \" x \" \nkey1=2\nkey2=中文\n\n[b]\n[c]\nk=4\n", File.ReadAllText(p).Replace("\r\n", "\n"));
            }
            finally
            {
                File.Delete(p);
            }
        }
    }
}
