/*
 * Sends one MDF-e to SEFAZ in two steps: mdfeRecepcaoLote submits it, then after a fixed
 * three-second wait mdfeRetRecepcao fetches the processing result and reports the status through
 * pidStatus. Each failure shows an error box and returns false; a non-empty message from a
 * successful query is shown as information.
 */
using System.Windows.Forms;

namespace EmissorMDFe
{
    public class enviaMDFe
    {
       


        /// <summary>
        /// The same id is handed to both the submission and the result query.
        /// </summary>
        private int idMDFe;

        public enviaMDFe(int pidMDFe)
        {

            this.idMDFe = pidMDFe;

        }

        /// <summary>
        /// pidStatus is only set by the query step, so if submission fails it keeps the caller's
        /// value.
        /// </summary>
        public bool enviaSefaz(ref int pidStatus)
        {

            string wStrRetorno = "";
            string wRetMensagem = "";

            // ************    Envia MDFe para Sefaz    *****************   
            mdfeRecepcaoLote pmdfeRecepcaoLote = new mdfeRecepcaoLote(this.idMDFe);

            // Envio do MDF-e
            if (!pmdfeRecepcaoLote.envia(ref wStrRetorno, ref wRetMensagem))
            {

                MessageBox.Show("Erro no envio de MDF-e: \n\n" + wRetMensagem, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }

            // wStrRetorno and wRetMensagem are shared by both calls, so whatever the submission
            // leaves in them is what the query receives.
            System.Threading.Thread.Sleep(3000);
            mdfeRetRecepcao pmdfeRetRecepcao = new mdfeRetRecepcao(this.idMDFe);

            // Retorno do envio do MDF-e
            if (!pmdfeRetRecepcao.Envia(ref wStrRetorno, ref pidStatus, ref wRetMensagem))
            {

                MessageBox.Show("Erro no envio de MDF-e ''!\n\n" + wRetMensagem, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                return false;
            }

            // The query can return a message even on success; it is shown without changing the
            // result.
            if (wRetMensagem != "")
            {
                MessageBox.Show(wRetMensagem, "Consulta SEFAZ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }

            return true;
        }
    }
}
