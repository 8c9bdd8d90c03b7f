// Stand-in for the MessagingToolkit.QRCode library, which no package registry serves: only the
// members the client calls (RelatorioMDFe: the colours, CharacterSet, QRCodeEncodeMode,
// QRCodeScale, QRCodeVersion, QRCodeErrorCorrect and Encode(texto) as System.Drawing.Image).
// The symbol is made by QRCoder.
using System;
using System.Drawing;
using QRCoder;

namespace MessagingToolkit.QRCode.Codec
{
    public class QRCodeEncoder
    {
        #region Tipos
        /// <summary>Data modes the client asks for.</summary>
        public enum ENCODE_MODE
        {
            BYTE
        }

        /// <summary>Error-correction levels the client asks for (QRCoder's level of the same name).</summary>
        public enum ERROR_CORRECTION
        {
            M
        }
        #endregion

        #region Propriedades
        private Color _qrCodeBackgroundColor = Color.White;
        private Color _qrCodeForegroundColor = Color.Black;
        private string _characterSet = "UTF-8";
        private ENCODE_MODE _qrCodeEncodeMode = ENCODE_MODE.BYTE;
        private int _qrCodeScale = 4;
        private int _qrCodeVersion = 0;
        private ERROR_CORRECTION _qrCodeErrorCorrect = ERROR_CORRECTION.M;

        public Color QRCodeBackgroundColor { get { return _qrCodeBackgroundColor; } set { _qrCodeBackgroundColor = value; } }
        public Color QRCodeForegroundColor { get { return _qrCodeForegroundColor; } set { _qrCodeForegroundColor = value; } }
        public string CharacterSet { get { return _characterSet; } set { _characterSet = value; } }
        public ENCODE_MODE QRCodeEncodeMode { get { return _qrCodeEncodeMode; } set { _qrCodeEncodeMode = value; } }
        /// <summary>Pixels per module.</summary>
        public int QRCodeScale { get { return _qrCodeScale; } set { _qrCodeScale = value; } }
        /// <summary>Symbol version 1-40; 0 takes the smallest that holds the data.</summary>
        public int QRCodeVersion { get { return _qrCodeVersion; } set { _qrCodeVersion = value; } }
        public ERROR_CORRECTION QRCodeErrorCorrect { get { return _qrCodeErrorCorrect; } set { _qrCodeErrorCorrect = value; } }
        #endregion

        /// <summary>The QR symbol of ptexto (UTF-8 in byte mode when CharacterSet says so), QRCodeScale pixels per module, with its quiet zone.</summary>
        public Bitmap Encode(string ptexto)
        {
            QRCodeGenerator.ECCLevel nivel = (QRCodeGenerator.ECCLevel)Enum.Parse(typeof(QRCodeGenerator.ECCLevel), _qrCodeErrorCorrect.ToString());
            bool utf8 = string.Equals(_characterSet, "UTF-8", StringComparison.OrdinalIgnoreCase);
            using (QRCodeData dados = new QRCodeGenerator().CreateQrCode(ptexto, nivel, utf8, false, QRCodeGenerator.EciMode.Default, _qrCodeVersion == 0 ? -1 : _qrCodeVersion))
                return new QRCoder.QRCode(dados).GetGraphic(_qrCodeScale, _qrCodeForegroundColor, _qrCodeBackgroundColor, true);
        }
    }
}
