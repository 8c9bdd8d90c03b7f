using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace EmissorMDFe.Tests
{
    /// <summary>
    /// The main window as Program.Main opens it, its menu items clicked as the user clicks them,
    /// and the modal dialogs and questions its screens open, answered as the user answers them.
    /// </summary>
    static class Principal
    {
        static frmPrincipal janela;

        /// <summary>A new main window shown: its load opens the log, checks the connection and shows the emitter.</summary>
        public static frmPrincipal Nova()
        {
            // the load opens the log again, as at the program's start
            if (Genericos.log != null)
            {
                Genericos.log.Close();
                Genericos.log = null;
            }
            frmPrincipal p = new frmPrincipal();
            p.Show();
            Application.DoEvents();
            return p;
        }

        /// <summary>The main window the tests share, with the test emitter chosen.</summary>
        public static frmPrincipal Janela
        {
            get
            {
                if (janela == null || janela.IsDisposed)
                    janela = Nova();
                return janela;
            }
        }

        public static void Menu(Form pform, string pitem)
        {
            Tela.Campo<ToolStripMenuItem>(pform, pitem).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Runs pclique, which opens the dialog T modally, and pacoes on the dialog once it is
        /// shown; the dialog is closed if pacoes leaves it open. The windows behind it must be
        /// enabled again once it is closed (they are enabled here for the next tests), and the
        /// dialog disposed (left to the finalizer, Mono lays out its owner off the UI thread and the
        /// program dies).
        /// </summary>
        public static void Dialogo<T>(Action pclique, Action<T> pacoes) where T : Form
        {
            Exception falha = null;
            T aberto = null;
            System.Windows.Forms.Timer relogio = new System.Windows.Forms.Timer { Interval = 200 };
            relogio.Tick += delegate
            {
                T dialogo = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (dialogo == null)
                    return;
                relogio.Stop();
                aberto = dialogo;
                try { pacoes(dialogo); }
                catch (Exception e) { falha = e; }
                if (!dialogo.IsDisposed) dialogo.Close();
            };
            relogio.Start();
            pclique();
            relogio.Dispose();
            Application.DoEvents();
            Form[] desabilitadas = Application.OpenForms.Cast<Form>().Where(f => f.Visible && !f.Enabled).ToArray();
            foreach (Form f in desabilitadas)
                f.Enabled = true;
            Assert.True(aberto != null, typeof(T).Name + " não abriu");
            Assert.True(aberto.IsDisposed, typeof(T).Name + " fechado sem Dispose");
            Assert.True(desabilitadas.Length == 0, "desabilitadas depois de " + typeof(T).Name + ": " + string.Join(", ", desabilitadas.Select(f => f.Name)));
            if (falha != null)
                throw new Exception(falha.Message, falha);
        }

        /// <summary>
        /// Runs pclique, which asks a question in a message box, and answers presposta as the user
        /// clicks it. The thread of Cliente that closes message boxes waits meanwhile; the
        /// question then goes to Cliente.Mensagens as the others do.
        /// </summary>
        public static void Responde(Action pclique, DialogResult presposta)
        {
            object mensagens = typeof(Cliente).GetField("mensagens", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            bool respondeu = false;
            System.Windows.Forms.Timer relogio = new System.Windows.Forms.Timer { Interval = 50 };
            relogio.Tick += delegate
            {
                Form pergunta = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                if (pergunta == null)
                    return;
                relogio.Stop();
                respondeu = true;
                pergunta.DialogResult = presposta;
                Monitor.Exit(mensagens);
            };
            Monitor.Enter(mensagens);
            try
            {
                relogio.Start();
                pclique();
            }
            finally
            {
                relogio.Dispose();
                if (!respondeu)
                    Monitor.Exit(mensagens);
            }
            Assert.True(respondeu, "nenhuma pergunta");
        }
    }
}
