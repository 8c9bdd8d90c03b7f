using System.Reflection;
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

        /// <summary>Shows the form and returns it.</summary>
        public static T Abre<T>(T pform) where T : Form
        {
            pform.Show();
            Application.DoEvents();
            return pform;
        }
    }
}
