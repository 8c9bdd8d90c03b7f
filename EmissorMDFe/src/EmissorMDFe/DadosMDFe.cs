/*
 * Loads every row belonging to one MDF-e id from its tables into public DbDataReader fields, one
 * reader per table, for other code to read. The constructor sends each select through ExecutaSQL,
 * which creates a command on the connection from ControleBanco.retornaConexao. The main mdfe
 * reader is advanced once. That sets bTemMdfe and supplies the CNPJ used for the mdfeParam lookup.
 * When the database type flags Informix, each other reader is also advanced once, so consumers
 * find the first row already current. Any exception during loading is logged when a log exists,
 * and readers not yet assigned stay null.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;

namespace EmissorMDFe
{
    public class DadosMDFe
    {
        /// <summary>
        /// Each reader is left before its first row unless the Informix branch advances it.
        /// </summary>
        public DbDataReader reMdfe, reNFe, reUnidTransp, reLacUnidTransp, reUnidCarga, reLacUnidCarga, reTracao, reCondutor, reProp, reRodo, reCiot, reVeicReboque, reContratante, reValePed;
        public DbDataReader reMunCarrega, rePercurso, reMunDescarga;
        public DbDataReader reautXml, reinfCpl, reinfAdFisco, reLacre, reParam;
        private DbDataReader reAux;
        public DbDataReader reSeguroCarga, reAverbSeg;
        private DbCommand dbCommandDMS;
        public bool bTemMdfe = false;
        public bool bBancoInformix = false;
        /// <summary>
        /// Carrega os dados do MDF-e, usando um objeto dbcommand para fechar as conexoes com o postgre
        /// </summary>
        public DadosMDFe(Int32 pidMDFe)
        {
            String strsql = "";
            // A TipoBD of 2 marks Informix, which decides whether the readers are pre-advanced
            // below.
            bBancoInformix = Genericos.dadosBD.TipoBD == 2;

            try
            {
                reMdfe = ExecutaSQL("select * from mdfe where idmdfe = "+pidMDFe);
                // With a null main reader, the constructor returns at once: every other reader
                // stays null and bTemMdfe stays false.
                if (reMdfe == null)
                {
                    return;
                }
                // reMdfe stays on this first row, which is the row reMdfe["cnpj"] reads further
                // down.
                if (reMdfe.Read())
                    bTemMdfe = true;

                reMunCarrega = ExecutaSQL("select * from mdfeMunCarrega where idmdfe = " + pidMDFe);
                // Unloading towns are ordered by cMunDescarga. reNFe uses the same order, so NF-e
                // rows come grouped by town in matching sequence.
                reMunDescarga = ExecutaSQL("select * from mdfeMunDescarga where idmdfe = " + pidMDFe + " order by cMunDescarga");
                // The inner join adds the town name xmundescarga. An NF-e with no matching
                // mdfeMunDescarga row is left out.
                reNFe = ExecutaSQL("select n.*, m.xmundescarga from mdfeNFe n " +
                    "   inner join  mdfeMunDescarga m on " +
                    "     n.idmdfe = m.idmdfe and " +
                    "     n.cMunDescarga = m.cMunDescarga " +
                    " where n.idmdfe = " + pidMDFe + " order by n.cMunDescarga");
                reUnidTransp = ExecutaSQL("select * from mdfeunidtranspnfe where idmdfe = " + pidMDFe);
                reLacUnidTransp = ExecutaSQL("select * from mdfelacunidtransp where idmdfe = " + pidMDFe);
                reUnidCarga = ExecutaSQL("select * from mdfeunidcarganfe where idmdfe = " + pidMDFe);
                reLacUnidCarga = ExecutaSQL("select * from mdfelacunidcarganfe where idmdfe = " + pidMDFe);
                reTracao = ExecutaSQL("select * from mdfeTracao where idmdfe = " + pidMDFe);
                // The join exposes cpf as CPF and adds xNome from mdfeCondutorCad. A driver
                // missing from that register is dropped.
                reCondutor = ExecutaSQL("select a.cpf as CPF, b.xNome from mdfeCondutor a inner join mdfeCondutorCad b on (b.cpf = a.cpf) where idmdfe = " + pidMDFe);
                reProp = ExecutaSQL("select * from mdfeProp where idmdfe = " + pidMDFe);
                reRodo = ExecutaSQL("select * from mdfeRodo where idmdfe = " + pidMDFe);
                reCiot = ExecutaSQL("select * from mdfeCiot where idmdfe = " + pidMDFe);
                reVeicReboque = ExecutaSQL("select * from mdfeVeicReboque where idmdfe = " + pidMDFe);
                reContratante = ExecutaSQL("select * from mdfeContratante where idmdfe = " + pidMDFe);
                reValePed = ExecutaSQL("select * from mdfeValePed where idmdfe = " + pidMDFe);
                reSeguroCarga = ExecutaSQL("select * from mdfesegurocarga where idmdfe = " + pidMDFe);
                reAverbSeg = ExecutaSQL("select * from mdfeaverbseg where idmdfe = " + pidMDFe);
                rePercurso = ExecutaSQL("select * from mdfePercurso where idmdfe = " + pidMDFe);
                reinfCpl = ExecutaSQL("select * from mdfeinfCpl where idmdfe = " + pidMDFe);
                reinfAdFisco = ExecutaSQL("select * from mdfeinfAdFisco where idmdfe = " + pidMDFe);
                reautXml = ExecutaSQL("select * from mdfeautXml where idmdfe = " + pidMDFe);
                reLacre = ExecutaSQL("select * from mdfelacre where idmdfe = " + pidMDFe);
                // The CNPJ is left-padded with zeros to 14 characters, so "1234" becomes
                // "00000000001234", then passed through retSQLString.
                reParam = ExecutaSQL("select * from mdfeParam where cnpj = "+Genericos.retSQLString(reMdfe["cnpj"].ToString().PadLeft(14, '0')))    ;
                
                if (bBancoInformix)
                {
                    // The Read results are discarded, so a table with no rows leaves its reader
                    // with no current row.
                    reNFe.Read(); reUnidTransp.Read(); reLacUnidTransp.Read(); reUnidCarga.Read(); reLacUnidCarga.Read(); reTracao.Read(); reCondutor.Read(); reProp.Read(); reRodo.Read(); reCiot.Read();
                    reVeicReboque.Read(); reContratante.Read(); reValePed.Read();
                    reMunCarrega.Read(); rePercurso.Read(); reMunDescarga.Read(); reSeguroCarga.Read(); reAverbSeg.Read(); reinfCpl.Read(); reinfAdFisco.Read(); reautXml.Read(); reLacre.Read(); reParam.Read();
                }
            }
            catch (Exception ex1)
            {
                // Errors are written only when a log object exists; otherwise they are silently
                // absorbed.
                if (Genericos.log != null)
                {
                    Genericos.GravaLog(ex1.ToString());
                    Genericos.GravaLog("SQL:" + strsql);
                }
            }
        }
        /// <summary>
        /// Executa o select usando um objeto dbcommand para fechar as conexoes com o postgre
        /// </summary>
        /// <param name="sql"> select no banco</param>
        /// <returns>objeto Dbdatareader</returns>
        private DbDataReader ExecutaSQL(String sql)
        {
            // For any TipoBD other than 1, the previous command is disposed before it is replaced.
            // With 1, it is replaced without disposal.
            if (Genericos.dadosBD.TipoBD != 1)
            {
                if (dbCommandDMS != null)
                {
                    dbCommandDMS.Dispose();
                }   
            }
            // Each call creates a new command and overwrites dbCommandDMS, so only the latest
            // command is held by the class.
            dbCommandDMS = ControleBanco.retornaConexao.CreateCommand();
            dbCommandDMS.CommandText = sql;
            // reAux is overwritten on every call; the returned reader belongs to the caller's
            // field.
            reAux = dbCommandDMS.ExecuteReader();
            return reAux;
        }
    }

}
