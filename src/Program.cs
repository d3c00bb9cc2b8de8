/*
 * Runs a registration wizard from a separate library when the first command-line argument is
 * exactly "license", returning 1 with no arguments and 0 otherwise. An assembly-resolve handler is
 * registered first so the wizard library can be loaded from this program's folder, and any
 * exception is shown in a message box.
 */
using System;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
namespace SetITHitWebDAVServerLicense
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {

            if (args.Length < 1)
            {
                return 1;
            }

            // The ordinal comparison is case-sensitive, so "License" takes the default branch and
            // exits without doing anything.
            switch (String.CompareOrdinal(args[0], "license"))
            {
                case 0:
                    {
                        try
                        {
                            // The wizard call sits in its own method, so its assembly is only
                            // needed when that method runs, after this handler is attached.
                            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(currentDomain_AssemblyResolve);
                            Application.EnableVisualStyles();
                            Application.SetCompatibleTextRenderingDefault(false);
                            RunRegWizard();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.ToString());
                        }

                        break;
                    }
                default:
                    {
                        return 0;
                    }
            }
            return 0;
        }
        static Assembly currentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            if (args.Name.StartsWith("ITHit.WebDAV.Server.Wizard", StringComparison.InvariantCultureIgnoreCase))
            {
                // The folder comes from the calling assembly's code base URI, turned into a local
                // path before the file name is appended.
                return Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetCallingAssembly().EscapedCodeBase).LocalPath), "ITHit.WebDAV.Server.Wizard.dll")); 
            }
            // Returning null leaves every other assembly to the normal load failure.
            return null;
        }

        private static void RunRegWizard()
        {
            ITHit.WebDAV.Server.Wizard5_7_3625_14.WebDavWizard.RegistrationRun();
        }
    }

}
