using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace EmissorMDFe.Tests
{
    /// <summary>
    /// A form driven as its user drives it: controls found by their designer names, text typed,
    /// buttons clicked (PerformClick, so the form must be shown).
    /// </summary>
    static class Tela
    {
        public static T Campo<T>(object pform, string pnome)
        {
            return (T)pform.GetType().GetField(pnome, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pform);
        }

        public static void Digita(Form pform, string pcontrole, string ptexto)
        {
            Campo<Control>(pform, pcontrole).Text = ptexto;
        }

        public static void Clica(Form pform, string pbotao)
        {
            Campo<Button>(pform, pbotao).PerformClick();
        }

        /// <summary>
        /// Shows the form modally over a window, as its opener does, and runs pacoes once it is
        /// shown; the form is closed if pacoes leaves it open, a failure in pacoes is thrown here,
        /// and so is a window left disabled once the form has closed.
        /// </summary>
        public static void Modal(Form pform, Action pacoes)
        {
            Exception falha = null;
            Form dono = new Form();
            dono.Show();
            pform.Shown += delegate
            {
                pform.BeginInvoke(new MethodInvoker(delegate
                {
                    try { pacoes(); }
                    catch (Exception e) { falha = e; }
                    if (!pform.IsDisposed) pform.Close();
                }));
            };
            pform.ShowDialog(dono);
            Application.DoEvents();
            bool liberado = dono.Enabled;
            dono.Dispose();
            if (falha != null)
                throw new Exception(falha.Message, falha);
            if (!liberado)
                throw new Exception(pform.Name + " left the window under it disabled");
        }

        static Thread dialogos;

        /// <summary>
        /// Closes each file dialog the client opens, as a user pressing Cancel would, so the file
        /// name set on the dialog beforehand is the one the form reads.
        /// </summary>
        public static void FechaDialogos()
        {
            if (dialogos != null)
                return;
            dialogos = new Thread(delegate ()
            {
                while (true)
                {
                    Thread.Sleep(100);
                    try
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm" && f.Visible).ToList())
                            f.BeginInvoke(new MethodInvoker(f.Close));
                    }
                    catch (InvalidOperationException)
                    {
                        // the form list changed while it was read: look again
                    }
                }
            }) { IsBackground = true };
            dialogos.Start();
        }

        /// <summary>Shows the form and returns it.</summary>
        public static T Abre<T>(T pform) where T : Form
        {
            pform.Show();
            Application.DoEvents();
            return pform;
        }
    }
}
