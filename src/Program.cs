using System;
using System.Windows.Forms;

namespace the_screen_shot_v_0._1
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form3());
        }
    }
}
