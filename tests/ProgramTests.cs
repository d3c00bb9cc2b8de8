/*
 * Tests call the program's non-public Main by reflection and check its exit codes: "license" must
 * open a dialog titled License Registration and return 0 once it closes, no argument gives 1, and
 * any other argument gives 0.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class ProgramTests
{
    static int Run(params string[] args) =>
        (int)Assembly.Load("Program").GetType("SetITHitWebDAVServerLicense.Program")
            .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });

    [Fact]
    public void LicenseOpensWizardAndReturns0WhenClosed()
    {
        string title = null;
        // Runs once the message loop idles under the modal dialog; closing that form lets Main
        // return.
        EventHandler close = (s, e) =>
        {
            if (Application.OpenForms.Count == 0) return;
            title = Application.OpenForms[0].Text;
            Application.OpenForms[0].Close();
        };
        Application.Idle += close;
        // The finally unhooks the handler so it cannot close forms opened by other tests.
        try { Assert.Equal(0, Run("license")); }
        finally { Application.Idle -= close; }
        Assert.Equal("License Registration", title);
    }

    [Fact]
    public void NoArgumentReturns1AndOtherArgumentReturns0()
    {
        Assert.Equal(1, Run());
        Assert.Equal(0, Run("License"));
    }
}
