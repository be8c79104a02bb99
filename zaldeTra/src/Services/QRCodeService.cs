/*
 * Turns text into a QR code with QRCoder at error-correction level Q, either as Base64-encoded PNG
 * bytes or as a WPF DrawingImage; pixelsPerModule sets the size of each module and is 20 by
 * default.
 */
using System;
using System.Windows.Media;
using QRCoder;

namespace zaldeTra.Services
{
    public static class QRCodeService
    {
        public static string GenerateQRCodeAsBase64(string content, int pixelsPerModule = 20)
        {
            PngByteQRCode qrCode = new PngByteQRCode(GenerateData(content));
            return Convert.ToBase64String(qrCode.GetGraphic(pixelsPerModule));
        }

        public static DrawingImage GenerateQRCodeAsDrawingImage(string content, int pixelsPerModule = 20)
        {
            XamlQRCode qrCode = new XamlQRCode(GenerateData(content));
            return qrCode.GetGraphic(pixelsPerModule);
        }

        private static QRCodeData GenerateData(string content)
        {
            var qrGenerator = new QRCodeGenerator();
            return qrGenerator.CreateQrCode(content, QRCodeGenerator.ECCLevel.Q);
        }
    }
}
