/*
 * Holds an issuer's registration, address and contact data as plain strings, each read and written
 * through a property over a private field. Nothing is checked or reformatted. An object can be
 * built empty and filled in later, built with all fourteen values at once, or built with only four
 * identifying values.
 */
using System;
using System.Security.Cryptography;
using System.Web;

namespace EmissorMDFe
{
    public class TcEmitentes
    {
        /// <summary>
        /// Every backing field starts null and stays null until a constructor or setter assigns it.
        /// </summary>
        private string _cnpj;
        private string _inscEstadual;
        private string _razaoSocial;
        private string _fantasia;
        private string _endereco;
        private string _numero;
        private string _complemento;
        private string _bairro;
        private string _municipio_cod;
        private string _municipio_des;
        private string _cep;
        private string _uf;
        private string _telefone;
        private string _email;

        /// <summary>
        /// Getters and setters pass values through unchanged, so null, empty or untrimmed strings
        /// are stored as given, and any format rules must be enforced by callers.
        /// </summary>
        public string Cnpj { get => this._cnpj; set => this._cnpj = value; }
        public string InscricaoEstadual { get => this._inscEstadual; set => this._inscEstadual = value; }
        public string RazaoSocial { get => this._razaoSocial; set => this._razaoSocial = value; }
        public string Fantasia { get => this._fantasia; set => this._fantasia = value; }
        public string Endereco { get => this._endereco; set => this._endereco = value; }
        public string Numero { get => this._numero; set => this._numero = value; }
        public string Complemento { get => this._complemento; set => this._complemento = value; }
        public string Bairro { get => this._bairro; set => this._bairro = value; }
        /// <summary>
        /// MunicipioCod and MunicipioDes are stored independently, and nothing keeps them
        /// consistent with each other.
        /// </summary>
        public string MunicipioCod { get => this._municipio_cod; set => this._municipio_cod = value; }
        public string MunicipioDes { get => this._municipio_des; set => this._municipio_des = value; }
        public string Cep { get => this._cep; set => this._cep = value; }
        public string Uf { get => this._uf; set => this._uf = value; }
        public string Telefone { get => this._telefone; set => this._telefone = value; }
        public string Email { get => this._email; set => this._email = value; }

        /// <summary>
        /// Leaves every field null for callers that assign values through the properties
        /// afterwards.
        /// </summary>
        public TcEmitentes() { }
        /// <summary>
        /// All fourteen parameters are strings taken by position, so swapping two arguments still
        /// compiles and silently stores values in the wrong fields.
        /// </summary>
        public TcEmitentes(string cnpj, String inscricaoEstadual, String razaoSocial, string fantasia, string endereco, string numero, string complemento, string bairro, string municipioCod, string municipioDes, string cep,
            string uf, string telefone, string email)
        {
            this.Cnpj = cnpj;
            this.InscricaoEstadual = inscricaoEstadual;
            this.RazaoSocial = razaoSocial;
            this.Fantasia = fantasia;
            this.Endereco = endereco;
            this.Numero = numero;
            this.Complemento = complemento;
            this.Bairro = bairro;
            this.MunicipioCod = municipioCod;
            this.MunicipioDes = municipioDes;
            this.Cep = cep;
            this.Uf = uf;
            this.Telefone = telefone;
            this.Email = email;
        }
        /// <summary>
        /// Only these four values are set and the other ten stay null, so readers of those
        /// properties must handle null.
        /// </summary>
        public TcEmitentes(string cnpj, String inscricaoEstadual, String razaoSocial, string uf)
        {
            this.Cnpj = cnpj;
            this.InscricaoEstadual = inscricaoEstadual;
            this.RazaoSocial = razaoSocial;
            this.Uf = uf;
        }

    }
}
