// Stand-in for the vendor's license registration wizard library, which can't be had here.
// It refuses every license: it makes no key and nothing passes it.
using System.Windows.Forms;
namespace ITHit.WebDAV.Server.Wizard5_7_3625_14
{
    public static class WebDavWizard
    {
        public static void RegistrationRun()
        {
            var form = new Form { Text = "License Registration" };
            var register = new Button { Text = "Register", Dock = DockStyle.Bottom };
            register.Click += (s, e) => MessageBox.Show("The license was refused.");
            form.Controls.Add(new TextBox { Multiline = true, Dock = DockStyle.Fill });
            form.Controls.Add(register);
            form.ShowDialog();
        }
    }
}
