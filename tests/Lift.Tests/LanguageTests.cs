using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Lift.Tests
{
    public class LanguageTests
    {
        // G12: 设置页的语言按钮 → MySet.Lang → clsmain.IniSysInfo + SetGUILag 读程序目录下的 Language/*.ini
        [Fact]
        public void English_ThenBackToChinese()
        {
            // 测试时 Application.StartupPath 是测试宿主的目录: 把输出目录的 Language 放过去, 用完删除
            string lag = Path.Combine(Application.StartupPath, "Language");
            bool made = !Directory.Exists(lag);
            Directory.CreateDirectory(lag);
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language")))
                File.Copy(f, Path.Combine(lag, Path.GetFileName(f)), true);
            try
            {
                clsmain.MySet.Lang = 2;
                clsmain.IniSysInfo();
                Assert.Equal("Wrong password, please enter the correct password!", clsmain.SysInfo[1]);
                using (FrmBuilds f = new FrmBuilds())
                    Assert.Equal("Select organisation", f.Text);

                clsmain.MySet.Lang = 0;
                clsmain.IniSysInfo();
                Assert.Equal("密码错误,请输正确的密码!", clsmain.SysInfo[1]);
                using (FrmBuilds f = new FrmBuilds())
                    Assert.Equal("选择机构", f.Text);
            }
            finally
            {
                clsmain.MySet.Lang = 0;
                clsmain.IniSysInfo();
                if (made) Directory.Delete(lag, true);
            }
        }

        // Windows 的 INI 规则: 节名键名不分大小写, 取第一个, 值去空格和引号; 写入改已有的键或加到节末
        [Fact]
        public void Ini_WindowsLookupRules()
        {
            string p = Path.GetTempFileName();
            try
            {
                File.WriteAllText(p, "[a]\nk=1\n[FrmX]\n  Key1 =  \" x \" \nkey1=2\n\n[b]\n");
                Assert.Equal(" x ", clsmain.IniReadValue("frmx", "KEY1", p, "d", 0));
                Assert.Equal("d", clsmain.IniReadValue("b", "k", p, "d", 0));
                clsmain.IniWriteValue("FRMX", "key2", "中文", p);
                clsmain.IniWriteValue("a", "K", "3", p);
                clsmain.IniWriteValue("c", "k", "4", p);
                Assert.Equal("[a]\nK=3\n[FrmX]\n  Key1 =  \" x \" \nkey1=2\nkey2=中文\n\n[b]\n[c]\nk=4\n", File.ReadAllText(p).Replace("\r\n", "\n"));
            }
            finally
            {
                File.Delete(p);
            }
        }
    }
}
