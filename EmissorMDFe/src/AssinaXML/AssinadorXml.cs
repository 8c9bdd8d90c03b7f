/*
 * Signs XML with an X509 certificate as an XML-DSig enveloped signature, and loads that
 * certificate either from the current user's Windows store or from a PFX file. AssinaXML finds the
 * element to sign by tag name and id attribute, or takes the whole document when no tag is given.
 * It builds a SignedXmlWithId whose reference points at that id, adds the enveloped-signature and
 * C14N transforms and an X509 KeyInfo, then appends the Signature element. When several elements
 * share the tag and no signature tag is given, it hands off to AssinaXML_N, which signs each
 * element separately. A certificate found in the store is cached in a static field, and
 * CarregaCertificado(string) returns it on every later call.
 */
using System;
using System.Xml;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using EmissorMDFe;

namespace AssinaXML
{
    public class AssinadorXml
    {
        
        /// <summary>
        /// Cache filled only by the store branch of CarregaCertificado(string); the file branch and
        /// the PFX overload never set it. Once it is set, that overload returns it without looking
        /// at its argument.
        /// </summary>
        private static X509Certificate2 CertificadoCarregado = null;

        /// <summary>
        /// Signs every element named tagAssinar, in any namespace, on its own. Each element gets
        /// its own SignedXmlWithId scoped to it and a reference to "#" plus its idRef attribute
        /// value, and its Signature is appended as the last child of that element's parent. Each
        /// element must carry the idRef attribute, because Attributes[idRef].Value is read without
        /// a null check.
        /// </summary>
        public static void AssinaXML_N(X509Certificate2 certificado, string tagAssinar, string idRef, ref XmlDocument doc)
        {
            XmlNodeList embi = null;
            SignedXmlWithId signedXml = null;
            Reference reference = null;
            KeyInfo keyInfo = null;
            XmlElement xmlDigitalSignature = null;

            // The "*" namespace URI matches the local name in any namespace, so both
            // default-namespace and prefixed elements are found.
            embi = doc.GetElementsByTagName(tagAssinar, "*");
            for (int enviBi = 0; enviBi < embi.Count; enviBi++)
            {
                signedXml = new SignedXmlWithId((XmlElement)embi[enviBi]);

                signedXml.SigningKey = certificado.PrivateKey;

                // This lookup matches the qualified name and not the namespace. ElementoId is set
                // only when it finds something, and ElementoId is the fallback that
                // SignedXmlWithId.GetIdElement returns if the id lookup fails.
                XmlNodeList elio = doc.GetElementsByTagName(tagAssinar);
                if (elio != null && elio.Count > 0)
                {
                    signedXml.ElementoId = (XmlElement)embi[enviBi];
                }

                // Example: with idRef "Id" and an element carrying Id="MDFe123", the reference URI
                // is "#MDFe123".
                reference = new Reference("#" + embi[enviBi].Attributes[idRef].Value);

                // The enveloped transform leaves the Signature element out of the digest, so
                // appending it inside the signed tree afterwards does not change the digest; C14N
                // then canonicalises the referenced content.
                reference.AddTransform(new XmlDsigEnvelopedSignatureTransform(false));
                reference.AddTransform(new XmlDsigC14NTransform(false));

                signedXml.AddReference(reference);

                keyInfo = new KeyInfo();
                keyInfo.AddClause(new KeyInfoX509Data((X509Certificate)certificado));

                signedXml.KeyInfo = keyInfo;

                // Resolves the reference through GetIdElement, digests the element and signs with
                // SigningKey; it needs SigningKey, the reference and KeyInfo set first.
                signedXml.ComputeSignature();

                // get the XML representation of the signature and save
                // it to an XmlElement object.
                xmlDigitalSignature = signedXml.GetXml();

                // append the element to the XML document.
                doc.GetElementsByTagName(tagAssinar, "*")[enviBi].ParentNode.AppendChild(xmlDigitalSignature);
            }



        }


        /// <summary>
        /// Signs one element, or the whole document when tagAssinar is null. If tagAssinatura is
        /// given, the Signature goes under the parent of the first element with that name. sErro is
        /// set only when reading the private key throws NullReferenceException, and in that case
        /// the document is left unchanged.
        /// </summary>
        public static void AssinaXML(X509Certificate2 certificado, string tagAssinar, string idRef,string tagAssinatura, ref XmlDocument doc, ref string sErro)
        {

            XmlNodeList embi = null;
            SignedXmlWithId signedXml = null;
            Reference reference = null;
            KeyInfo keyInfo = null;
            XmlElement xmlDigitalSignature = null;
            int nIndiceRef = 0;

            // Per-element signing is used only when the tag repeats, an id attribute is named and
            // no separate signature location is given.
            if (tagAssinar != null && idRef != null && tagAssinatura == null)
            {
                embi = doc.GetElementsByTagName(tagAssinar, "*");
                if (embi.Count > 1)
                {
                    AssinaXML_N(certificado,tagAssinar,idRef,ref doc);
                    return;
                }
            }
            
            if (tagAssinar != null)
            {
                embi = doc.GetElementsByTagName(tagAssinar, "*");

                if (idRef != null)
                {
                    // Picks the first element that carries the idRef attribute. Example: among two
                    // matches where only the second has Id, nIndiceRef becomes 1; if none has it,
                    // the index stays 0.
                    for (int i = 0; i < embi.Count; i++)
                    {
                        if (embi[i].Attributes != null)
                        {
                            if (embi[i].Attributes[idRef] != null)
                            {
                                nIndiceRef = i;
                                break;
                            }
                        }
                    }

                }
                signedXml = new SignedXmlWithId((XmlElement)embi[nIndiceRef]);
            }
            else
            {
                // Whole-document signing, used for the batch case handled by the DocumentElement
                // branch below.
                signedXml = new SignedXmlWithId(doc);
            }
            
            try
            {
                // Reading PrivateKey on a null certificate throws NullReferenceException, which is
                // the case reported to the caller as "certificate not found".
                signedXml.SigningKey = certificado.PrivateKey;
            }
            catch (NullReferenceException ex)
            {
                Genericos.GravaLog("Erro (signedXml.SigningKey):" + ex.Message);
                sErro = "Certificado não encontrado.\nVerifique se o certificado está instalado.\n";
                return;
            }

            if (tagAssinar != null && idRef != null)
            {

                XmlNodeList elio = doc.GetElementsByTagName(tagAssinar);
                if (elio != null && elio.Count > 0)
                {
                    signedXml.ElementoId = (XmlElement)elio[0];

                    // The element at nIndiceRef is the one the reference points to, so it becomes
                    // the fallback for GetIdElement.
                    signedXml.ElementoId = (XmlElement)embi[nIndiceRef];
                }

                reference = new Reference("#" + embi[nIndiceRef].Attributes[idRef].Value);
                
            }
            else
            {
                // An empty Uri references the whole containing document; the enveloped transform
                // keeps the appended Signature out of its digest.
                reference = new Reference();
                reference.Uri = "";
            }


            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform(false));
            reference.AddTransform(new XmlDsigC14NTransform(false));

            signedXml.AddReference(reference);
 
            keyInfo = new KeyInfo();
            keyInfo.AddClause(new KeyInfoX509Data((X509Certificate)certificado));

            signedXml.KeyInfo = keyInfo;

            signedXml.ComputeSignature();

            // get the XML representation of the signature and save
            // it to an XmlElement object.
            xmlDigitalSignature = signedXml.GetXml();

            // append the element to the XML document.
            if (tagAssinar != null)
            {
                // Assinatura do documento(NFe)
                if (tagAssinatura == null)
                    doc.GetElementsByTagName(tagAssinar, "*")[nIndiceRef].ParentNode.AppendChild(xmlDigitalSignature);
                else
                    doc.GetElementsByTagName(tagAssinatura, "*")[0].ParentNode.AppendChild(xmlDigitalSignature);
            }
            else
                // Assinatura do lote (envLote)
                doc.DocumentElement.AppendChild(doc.ImportNode(xmlDigitalSignature, true));
        }

        /// <summary>
        /// Faz a leitura do Certificado Digital (A1 ou A3) instalado na máquina(loja)
        /// e que será  utilizado para assinar as mensagens com a SEFAZ
        /// </summary>
        /// <param name="serialNumber">Numero de Série do Certificado Digital</param>
        /// <returns>Objeto do Certificado Digital</returns>
        public static X509Certificate2 CarregaCertificado(string serialNumber)
        {
            // Only the part before ';' is logged, so the password part of a "path;password"
            // argument is not written to the log.
            Genericos.GravaLog("Carrega certificado: " + (serialNumber == null ? null : serialNumber.Split(';')[0]));

            if (CertificadoCarregado != null)
                return CertificadoCarregado;

            X509Certificate2 certificado = null;
            X509Certificate2Collection certificados = null;
            // A value starting with a backslash is taken as "path;password" for a PFX file.
            // Example: "\\srv\c.pfx;abc" imports "\\srv\c.pfx" with password "abc". The value must
            // contain ';', or arq[1] throws.
            if (serialNumber.StartsWith("\\"))
            {
                string[] arq = serialNumber.Split(';');
                certificados = new X509Certificate2Collection();
                certificados.Import(arq[0], arq[1], X509KeyStorageFlags.PersistKeySet);
                
                if (certificados.Count > 0)
                {
                    // The first certificate in the file is taken; this branch does not fill the
                    // cache.
                    certificado = certificados[0];
                }
            }
            else
            {
                // Abrir a pasta de certificados do Windows
                X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);

                store.Open(OpenFlags.ReadOnly);
                //pega todos os certificados existentes
                certificados = store.Certificates;

                foreach (X509Certificate2 cert in certificados)
                {
                    // Serial numbers are compared after trimming and upper-casing, so case and
                    // surrounding spaces in the configured value do not matter.
                    if (cert.SerialNumber.Trim().ToUpper().Equals(serialNumber.Trim().ToUpper()))
                    {
                        certificado = cert;
                        Genericos.GravaLog("Certificado encontrado: " + certificado.Subject);
                        CertificadoCarregado = certificado;
                        break;
                    }
                }

                store.Close();
            }

            if (certificado == null)
            {
                Genericos.GravaLog("Certificado não encontrado");
            }

            return certificado;
        }

        /// <summary>
        /// Busca certificado pelo arquivo PFX.
        /// </summary>
        /// <param name="arquivo"></param>
        /// <param name="senha"></param>
        /// <returns></returns>
        public static X509Certificate2 CarregaCertificado(String arquivo, String senha) {
	        try {
		        // An empty or all-blank password returns null before the file is touched. A null
		        // password throws here and ends in the catch, which also returns null.
		        if (senha.Trim().Length == 0) { 
                    Genericos.GravaLog("Senha do certificado vazia.");
		            return null; 
		        }
		        Genericos.GravaLog("Carregando certificado: "+ arquivo);
		        if (System.IO.File.Exists(arquivo.Trim()))
		        {
                    Genericos.GravaLog("Certificado encontrado: " + arquivo);
                } else {
			        Genericos.GravaLog("Certificado nao encontrado: " + arquivo);
			        return null;
		        }
		        X509Certificate2Collection colecao = new X509Certificate2Collection();
		        // MachineKeySet puts the imported private keys in the machine key store instead of
		        // the user's, and PersistKeySet keeps them there after import.
		        X509KeyStorageFlags flag = X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.PersistKeySet;
                colecao.Import(arquivo, senha, flag);
		        foreach (X509Certificate2 c in colecao) {
			        // Buscando o Certificado de emissão dos demais - Emissor Raiz
			        String issuerName = c.GetName();
			        bool encontrou = false;
			        foreach (X509Certificate2 x in colecao) {
				        // GetIssuerName and GetName return the issuer and subject distinguished
				        // names, so an equal pair means x was issued by c.
				        String s = x.GetIssuerName();
				        if (s.Equals(issuerName)) {
					        encontrou = true;
					        break;
				        }
			        }
			        if (!encontrou) {
				        return c;
			        }
		        }
		        return null;
	        } catch (Exception e) {
		        Genericos.GravaLog("ERRO ao carregar certificado: " + arquivo);
                Genericos.GravaLog("  "+ e.ToString());
		        return null;
	        }
        }

    }

    /// <summary>
    /// SignedXml whose id lookup can fall back to the element stored in ElementoId.
    /// </summary>
    class SignedXmlWithId : SignedXml
    {
        public XmlElement ElementoId;
		
		public SignedXmlWithId(XmlDocument xml) : base(xml)
		{
		}
		
		public SignedXmlWithId(XmlElement xmlElement): base(xmlElement)
		{
		}
		
		/// <summary>
		/// base.GetIdElement searches for the id in the attributes it recognises and returns null
		/// when it finds none. In that case ElementoId is returned, so ElementoId must be set
		/// before ComputeSignature whenever the id cannot be found, or the log line throws.
		/// </summary>
		public override XmlElement GetIdElement(XmlDocument doc, string id)
		{            
            XmlElement elem = base.GetIdElement(doc, id);

            if (elem == null)
            {
                Genericos.GravaLog("Referencia para assinatura nao encontrada: " + id);
                Genericos.GravaLog("Usar: "+ ElementoId.Name);
                
                elem = ElementoId;

            }

            return elem;
        }

    }

}
