/*
 * Stores and reads back the two XML documents kept per event in mdfeXmlEvento, the xmlMdfe and
 * xmlret columns. Each writer deserializes a TcGravaXML message and asks TemRegistroXmlMdfe
 * whether a row with that idEvento exists. It then updates its one column or inserts a new row,
 * building the statement by ControleBanco.dadosBD.TipoBD: two values bind the XML as bytes, and
 * any other value embeds it as a quoted literal. The readers decode bytes with Funcoes.GetString
 * for the same two values. Errors from running the SQL are logged and returned in the error field
 * of the serialized result rather than thrown.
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
    public class OpXMLEvento
    {
        /// <summary>
        /// Existence check by idEvento that both writers call first; its result picks update or
        /// insert, so one id ends up in a single row that the two writers share.
        /// </summary>
        public static Boolean TemRegistroXmlMdfe(Int32 pidEvento)
        {
            return Ttabela.TemRegistroTabela("select idEvento from mdfeXmlEvento where idEvento = " + pidEvento);
        }

        /// <summary>
        /// Writes only the xmlMdfe column. An update leaves xmlret as stored, and an insert creates
        /// a row whose xmlret stays unset until GravaXmlRet updates it.
        /// </summary>
        public static String GravaXmlMdfe(String xml)
        {
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
            api.Entidades.TcGravaXML gravaXML = new api.Entidades.TcGravaXML();

            // Deserialization runs outside the try, so a malformed message throws to the caller
            // instead of coming back in MgsErro.
            gravaXML = api.Entidades.TcGravaXML.Deserializa(xml);

            api.Entidades.TcRetorno.Retorno ret = new api.Entidades.TcRetorno.Retorno();
            ret.MgsErro = "";
            String retorno_serializado = "";

            // Although it is read from pidMDFe and named idMdfe, this value is written to and
            // compared with idEvento, so callers must put the event id in that field.
            Int32 idMdfe = gravaXML.pidMDFe; ;
            // The client's SQL quoting is undone as in OpXml.
            string xmlMdfe = Funcoes.retiraSQLString(gravaXML.pxmlMdfe).Replace("&lt;", "<").Replace("&gt;", ">");

            string sql = "";
            Boolean temRegistro = TemRegistroXmlMdfe(idMdfe);

            // The TipoBD 3 branch uses colon placeholders and casts to OracleParameter, and the
            // TipoBD 4 branch uses @ placeholders and casts to SqlClient's SqlParameter. Any other
            // value builds a literal statement with no parameters.
            switch (ControleBanco.dadosBD.TipoBD)
            {
                case 3:
                    if (temRegistro)
                    {
                        sql = "update mdfeXmlEvento set xmlMdfe = :pxmlMdfe where idEvento =:pidEvento";
                    }
                    else
                    {
                        sql = "insert into mdfeXmlEvento (idEvento, xmlmdfe) values (:pidEvento, :pxmlMdfe)";
                    }

                    cmd.CommandText = sql;

                    // The id is added before the XML, so the XML parameter sits at index 1, which
                    // the Blob cast after it depends on; reordering the Add calls would retype the
                    // id instead.
                    DbParameter paramId = cmd.CreateParameter();
                    paramId.ParameterName = "pidEvento";
                    paramId.Value = idMdfe;
                    cmd.Parameters.Add(paramId);

                    DbParameter paramXml = cmd.CreateParameter();
                    paramXml.ParameterName = "pxmlMdfe";
                    byte[] byteXmlMdfe;
                    // ToByteArray produces the bytes stored in the column; RetornaXmlMdfeRet turns
                    // them back into text with Funcoes.GetString, so the two conversions have to
                    // match.
                    byteXmlMdfe = Funcoes.ToByteArray(xmlMdfe);
                    paramXml.Value = byteXmlMdfe;
                    cmd.Parameters.Add(paramXml);
                    ((OracleParameter)cmd.Parameters[1]).OracleType = OracleType.Blob;

                    break;
                case 4:
                    if (temRegistro)
                    {
                        sql = "update mdfeXmlEvento set xmlMdfe = @pxmlMdfe where idEvento =@pidEvento";
                    }
                    else
                    {
                        sql = "insert into mdfeXmlEvento (idEvento, xmlmdfe) values (@pidEvento, @pxmlMdfe)";
                    }

                    cmd.CommandText = sql;

                    // Same order as the Oracle branch: id first, so Parameters[1] is the XML value
                    // that is given SqlDbType.Binary.
                    DbParameter paramIdSql = cmd.CreateParameter();
                    paramIdSql.ParameterName = "pidEvento";
                    paramIdSql.Value = idMdfe;
                    cmd.Parameters.Add(paramIdSql);

                    DbParameter paramXmlSql = cmd.CreateParameter();
                    paramXmlSql.ParameterName = "pxmlMdfe";
                    byte[] byteXmlMdfeSql;
                    byteXmlMdfeSql = Funcoes.ToByteArray(xmlMdfe);
                    paramXmlSql.Value = byteXmlMdfeSql;
                    cmd.Parameters.Add(paramXmlSql);

                    ((System.Data.SqlClient.SqlParameter)cmd.Parameters[1]).SqlDbType = System.Data.SqlDbType.Binary;

                    break;
                default:
                    if (temRegistro)
                    {
                        // Literal update: single quotes in the XML are doubled, so it's becomes
                        // 'it''s' in the statement, and the id is appended as its decimal digits.
                        // The column then holds text, which the readers take with ToString.
                        sql = "update mdfeXmlEvento set  xmlMdfe = '" + xmlMdfe.Replace("'", "''") + "' where idEvento = " + idMdfe;
                    }
                    else
                    {
                        sql = "insert into mdfeXmlEvento (idEvento, xmlmdfe) values (" + idMdfe + ",'" + xmlMdfe.Replace("'", "''") + "')";

                    }
                    cmd.CommandText = sql;
                    break;
            }

            
            // Only execution is guarded. On failure the SQL text is logged (in the literal branch
            // it contains the whole XML), followed by the exception.
            try
            {
                cmd.ExecuteNonQuery();          
                retorno_serializado = api.Entidades.TcRetorno.Serializa(ret);
                return retorno_serializado;
            }
            catch (Exception e)
            {
                Log.GravaLog("GravaXmlMdfe() SQL: " + sql);
                Log.GravaLog(e.ToString());
                // No separator is added, so the exception's ToString, which begins with its type
                // name, follows the fixed text directly.
                ret.MgsErro = "Erro ao gravar XML MDF-e" + e.ToString();
                retorno_serializado = api.Entidades.TcRetorno.Serializa(ret);
                return retorno_serializado;
            }

        }

        /// <summary>
        /// Same upsert as GravaXmlMdfe but for xmlret, and the return XML still arrives in the
        /// pxmlMdfe field of the message. An insert here leaves xmlMdfe unset, which
        /// RetornaXmlMdfeRet then skips or reads as empty.
        /// </summary>
        public static String GravaXmlRet(String xml)
        {
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();

            api.Entidades.TcRetorno.Retorno ret = new api.Entidades.TcRetorno.Retorno();
            ret.MgsErro = "";
            string retorno_serializado = "";

            api.Entidades.TcGravaXML gravaXMLRet = new api.Entidades.TcGravaXML();
            gravaXMLRet = api.Entidades.TcGravaXML.Deserializa(xml);

            Int32 idMdfe = gravaXMLRet.pidMDFe; ;
            string xmlRet = Funcoes.retiraSQLString(gravaXMLRet.pxmlMdfe).Replace("&lt;", "<").Replace("&gt;", ">");

            string sql = "";
            Boolean temRegistro = TemRegistroXmlMdfe(idMdfe);

            switch (ControleBanco.dadosBD.TipoBD)
            {
                case 3:
                    if (temRegistro)
                    {
                        sql = "update mdfeXmlEvento set xmlret = :pxmlret where idEvento =:pidEvento";
                    }
                    else
                    {
                        sql = "insert into mdfeXmlEvento (idEvento, xmlret) values (:pidEvento, :pxmlRet)";
                    }

                    cmd.CommandText = sql;

                    // Id first, XML second, so index 1 is the parameter typed as Blob below.
                    DbParameter paramId = cmd.CreateParameter();
                    paramId.ParameterName = "pidEvento";
                    paramId.Value = idMdfe;
                    cmd.Parameters.Add(paramId);

                    DbParameter paramXmlRet = cmd.CreateParameter();
                    paramXmlRet.ParameterName = "pxmlRet";
                    byte[] byteXml;
                    byteXml = Funcoes.ToByteArray(xmlRet);
                    paramXmlRet.Value = byteXml;
                    cmd.Parameters.Add(paramXmlRet);
                    ((OracleParameter)cmd.Parameters[1]).OracleType = OracleType.Blob;

                    break;
                case 4:
                    if (temRegistro)
                    {
                        sql = "update mdfeXmlEvento set xmlret = @pxmlret where idEvento =@pidEvento";
                    }
                    else
                    {
                        sql = "insert into mdfeXmlEvento (idEvento, xmlret) values (@pidEvento, @pxmlRet)";
                    }

                    cmd.CommandText = sql;

                    DbParameter paramIdsql = cmd.CreateParameter();
                    paramIdsql.ParameterName = "pidEvento";
                    paramIdsql.Value = idMdfe;
                    cmd.Parameters.Add(paramIdsql);

                    DbParameter paramXmlRetSql = cmd.CreateParameter();
                    paramXmlRetSql.ParameterName = "pxmlRet";
                    byte[] byteXmlSql;
                    byteXmlSql = Funcoes.ToByteArray(xmlRet);
                    paramXmlRetSql.Value = byteXmlSql;
                    cmd.Parameters.Add(paramXmlRetSql);

                    ((System.Data.SqlClient.SqlParameter)cmd.Parameters[1]).SqlDbType = System.Data.SqlDbType.Binary;

                    break;
                default:
                    if (temRegistro)
                    {
                        // Literal update with single quotes doubled, as in GravaXmlMdfe; the
                        // stored value is text rather than bytes.
                        sql = "update mdfeXmlEvento set xmlret = '" + xmlRet.Replace("'", "''") + "' where idEvento = " + idMdfe;
                    }
                    else
                    {
                        sql = "insert into mdfeXmlEvento (idEvento, xmlret) values (" + idMdfe + ",'" + xmlRet.Replace("'", "''") + "')";

                    }
                    cmd.CommandText = sql;
                    break;
            }

            try
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                retorno_serializado = api.Entidades.TcRetorno.Serializa(ret);
                return retorno_serializado;
            }
            catch (Exception e)
            {
                Log.GravaLog("GravaXmlRet() SQL: " + sql);
                Log.GravaLog(e.ToString());
                // The message differs from GravaXmlMdfe only by the trailing Ret, which tells the
                // two write failures apart in MgsErro.
                ret.MgsErro = "Erro ao gravar XML MDF-e Ret" + e.ToString();
                retorno_serializado = api.Entidades.TcRetorno.Serializa(ret);
                return retorno_serializado;
            }

        }

        /// <summary>
        /// Reads both documents for one event into the ref arguments. A missing row sets MgsErro
        /// and leaves both arguments as the caller passed them.
        /// </summary>
        public static String RetornaXmlMdfeRet(Int32 pidEvento, ref String pxmlMdfe, ref String pxmlRet)
        {
            api.Entidades.TcRetorno.Retorno ret = new api.Entidades.TcRetorno.Retorno();
            ret.MgsErro = "";
            String retorno_serializado = "";

            String sql = "select xmlMdfe, xmlret from mdfeXmlEvento where idEvento = " + pidEvento;
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();


            cmd.CommandText = sql;

            try
            {
                // The command and the reader are both disposed when the block ends, including on
                // the returns inside it. Only the first row is read.
                using (cmd)
                using (DbDataReader dr = cmd.ExecuteReader())
                if (dr.Read())
                {
                    if (ControleBanco.dadosBD.TipoBD == 3 || ControleBanco.dadosBD.TipoBD == 4)
                    {
                        // On the byte branch a NULL column is skipped, so that argument keeps the
                        // caller's value rather than becoming empty.
                        if (!dr.IsDBNull(0))
                            pxmlMdfe = Funcoes.GetString((byte[])dr["xmlMdfe"]);
                        if (!dr.IsDBNull(1))
                            pxmlRet = Funcoes.GetString((byte[])dr["xmlret"]);
                    }
                    else
                    {
                        // DBNull.ToString returns an empty string, so a NULL becomes "" here, and
                        // Trim strips surrounding whitespace that the byte branch would keep.
                        pxmlMdfe = dr["xmlMdfe"].ToString().Trim();
                        pxmlRet = dr["xmlret"].ToString().Trim();
                    }

                    retorno_serializado = api.Entidades.TcRetorno.Serializa(ret);
                    return retorno_serializado;
                }
                else
                {
                    ret.MgsErro = "Não encontrado XML MDF-e";
                    retorno_serializado = api.Entidades.TcRetorno.Serializa(ret);
                    return retorno_serializado;
                }
            }
            catch (Exception e)
            {
                Log.GravaLog("RetornaXmlMdfeRet() SQL: " + sql);
                Log.GravaLog(e.ToString());
                ret.MgsErro = "Erro ao RetornaXmlMdfeRet" + e.ToString();
                retorno_serializado = api.Entidades.TcRetorno.Serializa(ret);
                return retorno_serializado;
            }
        }

        /// <summary>
        /// Joins mdfe to its events and their stored XML for one MDF-e and serializes a single
        /// TcXmlMdfe. Each row overwrites every field, so with several events the result holds
        /// whichever row the reader returns last, and the query has no ORDER BY. With no rows the
        /// object goes out with its default values. Events without a mdfeXmlEvento row drop out of
        /// the inner join.
        /// </summary>
        public static String RetornaXmlMdfeRetMdfe(Int32 pidMdfe)
        {
            api.Entidades.TcXmlMdfe ret = new api.Entidades.TcXmlMdfe();
            String retorno_serializado = "";

            String sql = "select m.idmdfe, m.idstatus, e.idevento, e.tpevento, x.xmlMdfe, x.xmlret " +
                         " from mdfe m " +
                         "  inner join mdfeevento e on " +
                         "    e.idmdfe = m.idmdfe " +
                         "  inner join mdfexmlevento x on " +
                         "    x.idevento = e.idevento " +
                         " where m.idmdfe = " + pidMdfe;
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
            cmd.CommandText = sql;

            try
            {
                using (DbDataReader dr = cmd.ExecuteReader())
                while (dr.Read())
                {
                    ret.idmdfe = dr["idmdfe"].ToString().Trim();
                    ret.idevento = dr["idevento"].ToString().Trim();
                    ret.idstatus = dr["idstatus"].ToString().Trim();
                    ret.tpevento = dr["tpevento"].ToString().Trim();
                    // On byte-stored engines these columns are decoded with GetString; other
                    // engines read them with ToString.
                    if (ControleBanco.dadosBD.TipoBD == 3 || ControleBanco.dadosBD.TipoBD == 4)
                    {
                        // A NULL maps to an empty string instead of being skipped, so every field
                        // is assigned on each row.
                        ret.xmlMdfe = dr.IsDBNull(4) ? "" : Funcoes.GetString((byte[])dr["xmlMdfe"]);
                        ret.xmlret = dr.IsDBNull(5) ? "" : Funcoes.GetString((byte[])dr["xmlret"]);
                    }
                    else
                    {
                        ret.xmlMdfe = dr["xmlMdfe"].ToString().Trim();
                        ret.xmlret = dr["xmlret"].ToString().Trim();
                    }
                }

                retorno_serializado = api.Entidades.TcXmlMdfe.Serializa(ret);
                return retorno_serializado;
            }
            catch (Exception e)
            {
                // Log and error text reuse the RetornaXmlMdfeRet name, so only the logged SQL,
                // with its joins on mdfe, shows that this method failed.
                Log.GravaLog("RetornaXmlMdfeRet() SQL: " + sql);
                Log.GravaLog(e.ToString());
                // msgerro is TcXmlMdfe's own error field, not TcRetorno's MgsErro. Fields already
                // filled by earlier rows stay in the serialized result.
                ret.msgerro = "Erro ao RetornaXmlMdfeRet" + e.ToString();
                retorno_serializado = api.Entidades.TcXmlMdfe.Serializa(ret);
                return retorno_serializado;
            }
        }
    }
}
