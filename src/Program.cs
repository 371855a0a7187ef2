/*
 * Starts the application by running the NKPG01 form's message loop on an STA thread until that
 * form closes.
 */
using System;
using System.Windows.Forms;

namespace NKP01
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイント
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new NKPG01());
        }
    }
}
