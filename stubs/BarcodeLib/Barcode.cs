// Stand-in for the BarcodeLib library, which no package registry serves: only the members the
// client calls (RelatorioMDFe: new Barcode(texto, TYPE.CODE128C), Encode(TYPE.CODE128C, texto,
// largura, altura) as System.Drawing.Image). The bars are made by ZXing.Net's Code 128 writer.
using System.Drawing;
using ZXing;
using ZXing.OneD;

namespace BarcodeLib
{
    /// <summary>Symbologies the client asks for.</summary>
    public enum TYPE
    {
        /// <summary>Code 128, code set C: pairs of digits.</summary>
        CODE128C
    }

    public class Barcode
    {
        #region Campos
        private string _dados;
        private TYPE _tipo;
        #endregion

        public Barcode(string pdados, TYPE ptipo)
        {
            _dados = pdados;
            _tipo = ptipo;
        }

        /// <summary>
        /// The bars of pdados, stretched to plargura x paltura pixels, with no margin and no text.
        /// Code set C takes only digits in pairs: anything else throws.
        /// </summary>
        public Image Encode(TYPE ptipo, string pdados, int plargura, int paltura)
        {
            _tipo = ptipo;
            _dados = pdados;
            BarcodeWriter escritor = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_128,
                Options = new Code128EncodingOptions
                {
                    Width = plargura,
                    Height = paltura,
                    Margin = 0,
                    PureBarcode = true,
                    ForceCodeset = Code128EncodingOptions.Codesets.C
                }
            };
            return escritor.Write(_dados);
        }
    }
}
