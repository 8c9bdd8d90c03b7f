/*
 * Stores and reads the per-MDF-e documents in mdfeXml, one row per idMDFe with an xmlMdfe and an
 * xmlProt column. GravaXmlMdfe and GravaXmlProt each deserialize a TcGravaXML message and call
 * TemRegistroXmlMdfe to choose between update and insert. They build the statement by
 * ControleBanco.dadosBD.TipoBD: two values bind the XML as bytes, and other values embed it as a
 * quoted literal. Whichever writer runs first creates the row, and the other then updates only its
 * own column. RetornaXmlMdfeProc reads both columns back, decoding bytes with Funcoes.GetString
 * for the same two TipoBD values.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Text;
using System.Web;
using System.Data.OracleClient;

namespace MDFe_api.Operacoes
{
    public class OpXml
    {
        /// <summary>
        /// True when mdfeXml already holds a row for the id. Both writers call it before building
        /// SQL, so a second write for the same id takes the update path.
        /// </summary>
        public static Boolean TemRegistroXmlMdfe(Int32 pidMDFe)
        {
            return Ttabela.TemRegistroTabela("select idMDFe from mdfeXml where idMDFe = " + pidMDFe);
        }

        /// <summary>
        /// Writes only xmlMdfe. An update leaves xmlProt as stored, and an insert creates a row
        /// with xmlProt unset.
        /// </summary>
        public static String GravaXmlMdfe(String xml)
        {
            // The raw message, XML included, is logged before deserialization, so a message that
            // fails to parse still appears in the log.
            Log.GravaLog("[GravaXmlMdfe] " + xml);

            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
            DbCommand cmdProt = ControleBanco.retornaConexao.CreateCommand();
            api.Entidades.TcGravaXML gravaXML = new api.Entidades.TcGravaXML();
            api.Entidades.TcRetorno.Retorno ret = new api.Entidades.TcRetorno.Retorno();

            // Deserialization is outside the try, so a malformed message throws to the caller
            // instead of returning MgsErro.
            gravaXML = api.Entidades.TcGravaXML.Deserializa(xml);
            Int32 idMdfe = gravaXML.pidMDFe;
            // The client sends the XML as a ready SQL literal; its quoting is undone before the
            // XML is stored. Only &lt; and &gt; are turned back into angle brackets; other
            // entities such as &amp; or &quot; are stored as received.
            string xmlMdfe = Funcoes.retiraSQLString(gravaXML.pxmlMdfe).Replace("&lt;", "<").Replace("&gt;", ">");

            string sql = "";

            if (TemRegistroXmlMdfe(idMdfe))
            {
                switch (ControleBanco.dadosBD.TipoBD)
                {
                    case 3:
                        // In this update the XML parameter is added before the id, so the Blob
                        // cast addresses Parameters[0]. The insert branch below adds the id first
                        // and casts Parameters[1], so changing an Add order means changing the
                        // index with it.
                        sql = "update mdfeXml set xmlMdfe = :pxmlMdfe where idmdfe = :pidmdfe ";
                        cmd.CommandText = sql;

                        DbParameter paramXml = cmd.CreateParameter();
                        paramXml.ParameterName = "pxmlMdfe";
                        byte[] byteXmlMdfe;
                        byteXmlMdfe = Funcoes.ToByteArray(xmlMdfe);
                        paramXml.Value = byteXmlMdfe;
                        cmd.Parameters.Add(paramXml);
                        ((OracleParameter)cmd.Parameters[0]).OracleType = OracleType.Blob;

                        DbParameter paramId = cmd.CreateParameter();
                        paramId.ParameterName = "pidmdfe";
                        paramId.Value = idMdfe;
                        cmd.Parameters.Add(paramId);

                        break;
                    case 4:
                        sql = "update mdfeXml set xmlMdfe = @pxmlMdfe where idmdfe = @pidmdfe ";
                        cmd.CommandText = sql;

                        DbParameter paramIdSql = cmd.CreateParameter();
                        paramIdSql.ParameterName = "pidMDFe";
                        paramIdSql.Value = idMdfe;
                        cmd.Parameters.Add(paramIdSql);

                        // Id was added first in this branch, so index 1 is the XML parameter given
                        // SqlDbType.Binary.
                        DbParameter paramXmlSql = cmd.CreateParameter();
                        paramXmlSql.ParameterName = "pxmlMdfe";
                        byte[] byteXmlMdfeSql;
                        byteXmlMdfeSql = Funcoes.ToByteArray(xmlMdfe);
                        paramXmlSql.Value = byteXmlMdfeSql;
                        cmd.Parameters.Add(paramXmlSql);
                        ((System.Data.SqlClient.SqlParameter)cmd.Parameters[1]).SqlDbType = SqlDbType.Binary;

                        break;
                    default:
                        // Literal update: single quotes inside the XML are doubled, so a='1'
                        // becomes a=''1'' inside the literal, and the id is appended as decimal
                        // digits. The column then holds text, which RetornaXmlMdfeProc reads with
                        // ToString.
                        sql = "update mdfeXml set  xmlMdfe = '" + xmlMdfe.Replace("'", "''") + "' where idmdfe = " + idMdfe;
                        cmd.CommandText = sql;
                        break;
                }
            }
            else
            {
                switch (ControleBanco.dadosBD.TipoBD)
                {
                    case 3:
                        sql = "insert into mdfeXml (idmdfe, xmlmdfe) values (:pidMDFe, :pxmlMdfe)";
                        cmd.CommandText = sql;

                        // Id before XML, which matches the Parameters[1] Blob cast below.
                        DbParameter paramIdInsert = cmd.CreateParameter();
                        paramIdInsert.ParameterName = "pidMDFe";
                        paramIdInsert.Value = idMdfe;
                        cmd.Parameters.Add(paramIdInsert);

                        DbParameter paramXmlIns = cmd.CreateParameter();
                        paramXmlIns.ParameterName = "pxmlMdfe";
                        byte[] byteXmlMdfeIns;
                        byteXmlMdfeIns = Funcoes.ToByteArray(xmlMdfe);
                        paramXmlIns.Value = byteXmlMdfeIns;
                        cmd.Parameters.Add(paramXmlIns);
                        ((OracleParameter)cmd.Parameters[1]).OracleType = OracleType.Blob;

                        break;
                    case 4:
                        sql = "insert into mdfeXml (idmdfe, xmlmdfe) values (@pidMDFe, @pxmlMdfe)";
                        cmd.CommandText = sql;

                        DbParameter paramIdInsertSql = cmd.CreateParameter();
                        paramIdInsertSql.ParameterName = "pidMDFe";
                        paramIdInsertSql.Value = idMdfe;
                        cmd.Parameters.Add(paramIdInsertSql);

                        DbParameter paramXmlInsSql = cmd.CreateParameter();
                        paramXmlInsSql.ParameterName = "pxmlMdfe";
                        byte[] byteXmlMdfeInsSql;
                        byteXmlMdfeInsSql = Funcoes.ToByteArray(xmlMdfe);
                        paramXmlInsSql.Value = byteXmlMdfeInsSql;
                        cmd.Parameters.Add(paramXmlInsSql);
                        ((System.Data.SqlClient.SqlParameter)cmd.Parameters[1]).SqlDbType = SqlDbType.Binary;

                        break;
                    default:
                        // Literal insert leaving xmlProt unset; a later GravaXmlProt for this id
                        // finds the row and takes its update path.
                        sql = "insert into mdfeXml (idmdfe, xmlmdfe) values (" + idMdfe + ",'" + xmlMdfe.Replace("'", "''") + "')";
                        cmd.CommandText = sql;
                        break;
                }
            }

            // Only execution is guarded. On failure the SQL and the exception are logged with a
            // [GravaXmlMdfe] prefix, and the exception text is appended to MgsErro without a
            // separator.
            try
            {
                cmd.ExecuteNonQuery();
                ret.MgsErro = "";
                string ret_serializado = api.Entidades.TcRetorno.Serializa(ret);
                return ret_serializado;
            }
            catch (Exception e)
            {
                Log.GravaLog("[GravaXmlMdfe] SQL: " + sql);
                Log.GravaLog("[GravaXmlMdfe] " + e.ToString());
                ret.MgsErro = "Erro ao gravar XML MDF-e" + e.ToString();
                string ret_serializado = api.Entidades.TcRetorno.Serializa(ret);
                return ret_serializado;
            }

        }

        /// <summary>
        /// Writes only xmlProt, with the same branching as GravaXmlMdfe. An update leaves xmlMdfe
        /// as stored, and an insert creates a row whose xmlMdfe stays unset until GravaXmlMdfe
        /// updates it. Unlike GravaXmlMdfe it does not log the incoming message.
        /// </summary>
        public static String GravaXmlProt(String xml)
        {
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
            api.Entidades.TcRetorno.Retorno ret = new api.Entidades.TcRetorno.Retorno();
            api.Entidades.TcGravaXML gravaXML = new api.Entidades.TcGravaXML();

            gravaXML = api.Entidades.TcGravaXML.Deserializa(xml);
            Int32 idMdfe = gravaXML.pidMDFe;
            // Reads pxmlProt rather than pxmlMdfe from the same TcGravaXML message, undoing the
            // same SQL quoting and applying the same &lt;/&gt; unescaping.
            string xmlProt = Funcoes.retiraSQLString(gravaXML.pxmlProt).Replace("&lt;", "<").Replace("&gt;", ">");

            string sql = "";

            if (TemRegistroXmlMdfe(idMdfe))
            {
                switch (ControleBanco.dadosBD.TipoBD)
                {
                    case 3:
                        // Every bound branch of this method adds the id first, so the type cast in
                        // each addresses Parameters[1].
                        sql = "update mdfeXml set xmlProt = :pxmlProt where idmdfe =:pidMDFe";
                        cmd.CommandText = sql;

                        DbParameter paramId = cmd.CreateParameter();
                        paramId.ParameterName = "pidMDFe";
                        paramId.Value = idMdfe;
                        cmd.Parameters.Add(paramId);

                        DbParameter paramXml = cmd.CreateParameter();
                        paramXml.ParameterName = "pxmlProt";
                        byte[] byteXmlProt;
                        byteXmlProt = Funcoes.ToByteArray(xmlProt);
                        paramXml.Value = byteXmlProt;
                        cmd.Parameters.Add(paramXml);
                        ((OracleParameter)cmd.Parameters[1]).OracleType = OracleType.Blob;

                        break;
                    case 4:
                        sql = "update mdfeXml set xmlProt = @pxmlProt where idmdfe =@pidMDFe";
                        cmd.CommandText = sql;

                        DbParameter paramIdSql = cmd.CreateParameter();
                        paramIdSql.ParameterName = "pidMDFe";
                        paramIdSql.Value = idMdfe;
                        cmd.Parameters.Add(paramIdSql);

                        DbParameter paramXmlSql = cmd.CreateParameter();
                        paramXmlSql.ParameterName = "pxmlProt";
                        byte[] byteXmlProtSql;
                        byteXmlProtSql = Funcoes.ToByteArray(xmlProt);
                        paramXmlSql.Value = byteXmlProtSql;
                        cmd.Parameters.Add(paramXmlSql);
                        ((System.Data.SqlClient.SqlParameter)cmd.Parameters[1]).SqlDbType = SqlDbType.Binary;

                        break;
                    default:
                        // Literal update with single quotes doubled, so it's becomes it''s; the
                        // value is stored as text rather than bytes.
                        sql = "update mdfeXml set xmlProt = '" + xmlProt.Replace("'", "''") + "' where idmdfe = " + idMdfe;

                        cmd.CommandText = sql;
                        break;
                }
            }
            else
            {
                switch (ControleBanco.dadosBD.TipoBD)
                {
                    case 3:
                        sql = "insert into mdfeXml (idmdfe, xmlProt) values (:pidMDFe, :pxmlProt)";
                        cmd.CommandText = sql;
                        DbParameter paramIdInsert = cmd.CreateParameter();
                        paramIdInsert.ParameterName = "pidMDFe";
                        paramIdInsert.Value = idMdfe;
                        cmd.Parameters.Add(paramIdInsert);

                        DbParameter paramXmlIns = cmd.CreateParameter();
                        paramXmlIns.ParameterName = "pxmlProt";
                        byte[] byteXmlProtIns;
                        byteXmlProtIns = Funcoes.ToByteArray(xmlProt);
                        paramXmlIns.Value = byteXmlProtIns;
                        cmd.Parameters.Add(paramXmlIns);
                        ((OracleParameter)cmd.Parameters[1]).OracleType = OracleType.Blob;

                        break;
                    case 4:
                        sql = "insert into mdfeXml (idmdfe, xmlProt) values (@pidMDFe, @pxmlProt)";
                        cmd.CommandText = sql;
                        DbParameter paramIdInsertSql = cmd.CreateParameter();
                        paramIdInsertSql.ParameterName = "pidMDFe";
                        paramIdInsertSql.Value = idMdfe;
                        cmd.Parameters.Add(paramIdInsertSql);

                        DbParameter paramXmlInsSql = cmd.CreateParameter();
                        paramXmlInsSql.ParameterName = "pxmlProt";
                        byte[] byteXmlProtInsSql;
                        byteXmlProtInsSql = Funcoes.ToByteArray(xmlProt);
                        paramXmlInsSql.Value = byteXmlProtInsSql;
                        cmd.Parameters.Add(paramXmlInsSql);
                        ((System.Data.SqlClient.SqlParameter)cmd.Parameters[1]).SqlDbType = SqlDbType.Binary;

                        break;
                    default:
                        // Literal insert with the same quote doubling, leaving xmlMdfe unset in
                        // the new row.
                        sql = "insert into mdfeXml (idmdfe, xmlProt) values (" + idMdfe + ",'" + xmlProt.Replace("'", "''") + "')";
                        cmd.CommandText = sql;
                        break;
                }
            }

            try
            {
                cmd.ExecuteNonQuery();
                ret.MgsErro = "";
                string ret_serializado = api.Entidades.TcRetorno.Serializa(ret);
                return ret_serializado;
            }
            catch (Exception e)
            {
                Log.GravaLog("GravaXmlProt() SQL: " + sql);
                Log.GravaLog(e.ToString());
                // This message matches GravaXmlMdfe's, so only the GravaXmlProt() log prefix shows
                // which write failed.
                ret.MgsErro = "Erro ao gravar XML MDF-e" + e.ToString();
                string ret_serializado = api.Entidades.TcRetorno.Serializa(ret);
                return ret_serializado;
            }

        }

        /// <summary>
        /// Reads both documents for one MDF-e into the ref arguments. On the byte branch a NULL
        /// column leaves the caller's argument as passed, and on other branches a NULL becomes an
        /// empty string and text is trimmed. A missing row sets MgsErro and leaves both arguments
        /// unchanged.
        /// </summary>
        public static String RetornaXmlMdfeProc(Int32 pidMDFe, ref String pxmlMdfe, ref String pxmlProt)
        {
            // pidMDFe is an Int32, so the condition holds only its digits and sign; 42 gives where
            // idMDFe = 42.
            String sql = "select xmlMdfe, xmlProt from mdfeXml where idMDFe = " + pidMDFe;
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
            cmd.CommandText = sql;
            api.Entidades.TcRetorno.Retorno ret = new api.Entidades.TcRetorno.Retorno();
            ret.MgsErro = "";
            String retorno_serializado = "";

            try
            {
                // The reader is disposed when the using block exits, so it does not stay open on
                // the shared connection after return.
                using (DbDataReader dr = cmd.ExecuteReader())

                if (dr.Read())
                {
                    // This must agree with the writers: the TipoBD values that bind bytes are
                    // decoded with GetString, and any other value was stored as a literal and is
                    // read as text.
                    if (ControleBanco.dadosBD.TipoBD == 3 || ControleBanco.dadosBD.TipoBD == 4)
                    {
                        // Only the first row is read, and the writers keep a single row per id by
                        // updating when TemRegistroXmlMdfe finds one.
                        if (!dr.IsDBNull(0))
                            pxmlMdfe = Funcoes.GetString((byte[])dr["xmlMdfe"]);
                        if (!dr.IsDBNull(1))
                            pxmlProt = Funcoes.GetString((byte[])dr["xmlProt"]);
                    }
                    else
                    {
                        pxmlMdfe = dr["xmlMdfe"].ToString().Trim();
                        pxmlProt = dr["xmlProt"].ToString().Trim();
                    }

                    retorno_serializado = api.Entidades.TcRetorno.Serializa(ret);
                    return retorno_serializado;
                }
                else
                {
                    ret.MgsErro = "XML não localizado";
                    retorno_serializado = api.Entidades.TcRetorno.Serializa(ret);
                    return retorno_serializado;
                }

            }
            catch (Exception e)
            {
                Log.GravaLog("RetornaXmlMdfeProc() SQL: " + sql);
                Log.GravaLog(e.ToString());
                // A trailing space separates the method name from the exception text here, unlike
                // the writers' messages.
                ret.MgsErro = "Erro ao RetornaXmlMdfeProc " + e.ToString();
                retorno_serializado = api.Entidades.TcRetorno.Serializa(ret);
                return retorno_serializado;
            }
        }
    }
}
