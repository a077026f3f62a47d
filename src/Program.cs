using System;
using System.Windows.Forms;

namespace VPuegMessageAccount;

public static class Program
{
    /// <summary>
    /// Creates the controller of the PUEG message account list and runs its document window.
    /// </summary>
    [STAThread]
    public static void Main()
    {
        Application.Run(new PuegMessageAccountController().GetVDocument());
    }
}
