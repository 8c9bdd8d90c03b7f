using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace EmissorMDFe
{
    /// <summary>
    /// Entry point; a second copy of the program only shows an alert and exits without opening a
    /// window.
    /// </summary>
    sealed class Program
    {
        /// <summary>
        /// Inicia a aplicação.
        /// </summary>
        [STAThread]
        static void Main(String[] args)
        {
            if (VerificaProgramaEmExecucao()) //verifica se o programa ja esta aberto
                MessageBox.Show("MDF-e já em execução!", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);//mostra mensagem de alerta
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new frmPrincipal());
            }
        }

        /// <summary>
        /// Verifica se o processo do mdfe,já esta sendo executado.
        /// </summary>
        /// <returns>true = já esta em execução, false = nao esta em execução </returns>
        public static Boolean VerificaProgramaEmExecucao()
        {
            // Counts processes sharing this process's name, including itself, so more than one
            // means another copy is running; an unrelated program with the same executable name
            // also counts.
            return (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1);
        }
    }
}
