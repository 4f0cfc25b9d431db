/*
 * Starts the main window with no saved profile and answers the registration windows. It then
 * starts the window again to check that the saved profile skips registration and reopens filled
 * in.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using 电子邮件批量收发程序;

public class StartTests
{
    [Fact]
    public void FirstStartRegistersThenGreets()
    {
        Ui.Run(() =>
        {
            bool registered = false;
            var register = Ui.Answer(f =>
            {
                if (f is 用户登录 && !registered)
                {
                    Ui.Get<TextBox>(f, "姓名").Text = "张三";
                    Ui.Get<TextBox>(f, "单位").Text = "示例报社";
                    Ui.Get<TextBox>(f, "电子邮件").Text = "zhang@example.test";
                    // Posting the role link with BeginInvoke lets this tick return and report the
                    // window as dealt with before the role window opens.
                    f.BeginInvoke((MethodInvoker)(() => Ui.Call(f, "选择职务_LinkClicked", null, null)));
                    return registered = true;
                }
                if (f is 快速职务)
                {
                    ((快速职务)f).填入职务(Ui.Get<LinkLabel>(f, "主编"));
                    return true;
                }
                // Once the role is filled in, the same registration window is saved and closes.
                if (f is 用户登录 && ((用户登录)f).职务.Text == "主编")
                {
                    Ui.Click(f, "保存");
                    return true;
                }
                return false;
            });
            var main = new 信天邮主程序();
            main.Show();
            Ui.Wait(() => registered && Application.OpenForms.OfType<用户登录>().Count() == 0, what: "registration");
            register.Stop();
            // The greeting joins the saved name and role.
            Assert.Equal("张三主编,欢迎您使用电子邮件快速收发管理系统", main.用户信息.Text);
            Assert.True(Ui.Get<ListView>(main, "listMessages").Visible);
            main.Close();

            var again = new 信天邮主程序();
            again.Show();
            Ui.Pump(500);
            Assert.Empty(Application.OpenForms.OfType<用户登录>());
            Assert.Equal("张三主编,欢迎您使用电子邮件快速收发管理系统", again.用户信息.Text);
            var shown = new List<string>();
            Ui.Answer(f =>
            {
                if (!(f is 用户登录)) { return false; }
                // The fields are read before closing, while the window still holds the saved
                // profile.
                shown.AddRange(new[] { "姓名", "单位", "职务", "电子邮件" }.Select(n => Ui.Get<TextBox>(f, n).Text));
                f.Close();
                return true;
            });
            Ui.Call(again, "用户信息_LinkClicked", null, null);
            Assert.Equal(new[] { "张三", "示例报社", "主编", "zhang@example.test" }, shown);
            again.Close();
        });
    }
}
