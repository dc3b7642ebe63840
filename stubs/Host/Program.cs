// Stand-in for the host editor, which cannot be had here: it loads the plug-in, adds its menu
// entry as the plug-in's option asks, and runs it each time that entry is chosen.
using System;
using System.Windows.Forms;
using ClassLibrary1;
using PEPlugin;

namespace Host
{
    class RunArgs : IPERunArgs
    {
    }

    static class Program
    {
        [STAThread]
        static void Main()
        {
            SuperWindowPlugin plugin = new SuperWindowPlugin();
            Form main = new Form();
            main.Text = "Host";
            if (plugin.Option.RegisterMenu)
            {
                MenuStrip menu = new MenuStrip();
                ToolStripMenuItem plugins = new ToolStripMenuItem("Plug-ins");
                plugins.DropDownItems.Add(plugin.Option.RegisterMenuText, null, delegate { plugin.Run(new RunArgs()); });
                menu.Items.Add(plugins);
                main.MainMenuStrip = menu;
                main.Controls.Add(menu);
            }
            if (plugin.Option.Bootup)
            {
                main.Shown += delegate { plugin.Run(new RunArgs()); };
            }
            Application.Run(main);
        }
    }
}
