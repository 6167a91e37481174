using System;
using System.Windows.Forms;

namespace BiDCDCConvertor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(FMain.GetInstance);
        }
    }
}
