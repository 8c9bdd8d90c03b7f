/*
 * Loads per-branch database settings from MDFe_paramBD.xml into the Items array of the ParamBD
 * instance it is called on. LeDadosParamBD parses the file with XmlDocument and re-encodes its
 * markup as UTF-8 in a memory stream. It deserializes that stream into a second ParamBD, then
 * copies each filial entry field by field into this one. paramBDFilial holds one entry: eight
 * string fields, each read from an unqualified child element of the same name.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// Classe responsável pela leitura do arquivo de parametrizações do Banco de Dados
/// </summary>
[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
public class ParamBD
{
    [XmlElement("filial", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public paramBDFilial[] Items;

    /// <summary>
    /// Método responsável por fazer a leitura das paramétrizações. 
    /// </summary>    
    public Boolean LeDadosParamBD(ref String resposta)
    {
        // A relative name, so it resolves against the current working directory, which is why the
        // message reports that directory.
        String sFile = "MDFe_paramBD.xml";
        if (!File.Exists(sFile))
        {
            resposta = "Arquivo de parametrização do Banco de Dados \"" + sFile + "\" não encontrado em: " + System.IO.Directory.GetCurrentDirectory();
            return false;
        }
        XmlDocument _xmldoc = new XmlDocument();
        // With no resolver, Load does not fetch external references in the file such as a DTD.
        _xmldoc.XmlResolver = null;
        _xmldoc.Load(sFile);

        Stream _strXMl = new System.IO.MemoryStream(512000);
        byte[] _byteXML = System.Text.Encoding.UTF8.GetBytes(_xmldoc.InnerXml);
        _strXMl.Write(_byteXML, 0, _byteXML.Length);
        _strXMl.Seek(0, SeekOrigin.Begin);

        XmlSerializer _xmlSerial = new XmlSerializer(typeof(ParamBD));

        ParamBD _lidoParamBD = (ParamBD)_xmlSerial.Deserialize(_strXMl);
        // _nparamBD is the same object as this, so the copies below change the caller's instance.
        ParamBD _nparamBD = this;

        // A file with no filial elements leaves the existing Items untouched and still reports
        // success.
        if (_lidoParamBD.Items == null)
        {
            return true;
        }
        // Builds a separate array of the same length. Every field is copied into each entry.
        _nparamBD.Items = new paramBDFilial[_lidoParamBD.Items.Length];

        for (int i = 0; i < _lidoParamBD.Items.Length; i = i + 1)
        {
            _nparamBD.Items[i] = new paramBDFilial();
            _nparamBD.Items[i].cnpj = _lidoParamBD.Items[i].cnpj;
            _nparamBD.Items[i].url = _lidoParamBD.Items[i].url;
            _nparamBD.Items[i].TipoBD = _lidoParamBD.Items[i].TipoBD;
            _nparamBD.Items[i].DLL = _lidoParamBD.Items[i].DLL;
            _nparamBD.Items[i].Host = _lidoParamBD.Items[i].Host;
            _nparamBD.Items[i].Database = _lidoParamBD.Items[i].Database;
            _nparamBD.Items[i].Usuario = _lidoParamBD.Items[i].Usuario;
            _nparamBD.Items[i].Senha = _lidoParamBD.Items[i].Senha;
        }
        return true;
    }
}

public class paramBDFilial
{
    [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string cnpj;
    [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string url;
    [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string TipoBD;
    [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string DLL;
    [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Host;
    [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Database;
    [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Usuario;
    [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Senha;
}
