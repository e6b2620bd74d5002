using System.Drawing.Imaging;
using System.IO;
using ZXing;
using ZXing.Common;

namespace Syvalor.Libs.Comum.Extensoes
{
    public static class StringExtensoes
    {
        #region Public Methods

        /// <summary>
        /// Desenha o texto como código de barras CODE-128 (o da chave de acesso no DANFE) e devolve a imagem em PNG.
        /// </summary>
        public static byte[] ToBarCodeArray(this string texto)
        {
            // PureBarcode leaves out the text under the bars, and Height is in pixels.
            var escritor = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_128,
                Options = new EncodingOptions { Height = 50, PureBarcode = true }
            };

            using (var imagem = escritor.Write(texto))
            using (var stream = new MemoryStream())
            {
                imagem.Save(stream, ImageFormat.Png);
                // ToArray copies the bytes, so they outlive the disposed stream and image.
                return stream.ToArray();
            }
        }

        #endregion
    }
}
