/*
 * Plugin whose Run passes the arguments to the base class, then creates and shows a Super_Window,
 * turning any exception into a debug assertion.
 */
#define DEBUG

using System;

using System.Diagnostics;

using System.Windows.Forms;

namespace ClassLibrary1
{
    public class SuperWindowPlugin : PEPlugin.PEPluginClass
    {
        public SuperWindowPlugin()
            : base()
        {
            m_option = new PEPlugin.PEPluginOption(false, true, "Super Window");
        }

        public override void Run(PEPlugin.IPERunArgs args)
        {
            base.Run(args);

            try
            {
                Super_Window super_Window = new Super_Window();
                super_Window.Show();
            }
            catch (Exception e)
            {
                // Defining DEBUG at the top keeps this call compiled in; the exception is not
                // rethrown.
                System.Diagnostics.Debug.Assert(false, e.Message);
            }
        }
    }
}
