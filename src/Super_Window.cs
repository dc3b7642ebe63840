using System.Windows.Forms;

namespace ClassLibrary1
{
    /// <summary>
    /// The plug-in's window. It holds one Work panel docked to fill, and closes it when it closes
    /// itself, so that the panel saves its roots.
    /// </summary>
    public class Super_Window : Form
    {
        private Work work;

        public Super_Window()
        {
            work = new Work();
            work.TopLevel = false;
            work.Dock = DockStyle.Fill;
            this.ClientSize = work.ClientSize;
            this.Controls.Add(work);
            this.Text = "Super Window";
            this.FormClosing += new FormClosingEventHandler(this.Super_Window_FormClosing);
            work.Show();
        }

        private void Super_Window_FormClosing(object sender, FormClosingEventArgs e)
        {
            work.Close();
        }
    }
}
