using System;
using System.IO;
using System.Linq;

namespace zaldeTra
{
    /// <summary>
    /// Image files: which extensions are pictures, the extension of an image held as bytes (by its
    /// signature), and a temp path to write one to.
    /// </summary>
    public static class Image
    {
        private static readonly string[] _imageExtensions = { ".bmp", ".gif", ".ico", ".jpeg", ".jpg", ".png", ".tif", ".tiff" };

        /// <summary>
        /// True for the extension (with its dot, any case) of a picture file.
        /// </summary>
        public static bool IsValidExtension(string extension) =>
            !string.IsNullOrWhiteSpace(extension) && _imageExtensions.Contains(extension.ToLowerInvariant());

        /// <summary>
        /// The extension (with its dot) that the leading bytes of the image show; empty when they
        /// match no known picture format.
        /// </summary>
        public static string GetFileExtensionFromBytes(byte[] bytes)
        {
            if (StartsWith(bytes, 0x89, 0x50, 0x4E, 0x47)) return ".png";
            if (StartsWith(bytes, 0xFF, 0xD8, 0xFF)) return ".jpg";
            if (StartsWith(bytes, 0x47, 0x49, 0x46, 0x38)) return ".gif";
            if (StartsWith(bytes, 0x42, 0x4D)) return ".bmp";
            if (StartsWith(bytes, 0x49, 0x49, 0x2A, 0x00) || StartsWith(bytes, 0x4D, 0x4D, 0x00, 0x2A)) return ".tif";
            if (StartsWith(bytes, 0x00, 0x00, 0x01, 0x00)) return ".ico";
            return string.Empty;
        }

        /// <summary>
        /// The picture format the leading bytes show, e.g. "PNG"; empty when they match none.
        /// </summary>
        public static string GetImageTypeFromBytes(byte[] bytes) => GetFileExtensionFromBytes(bytes).TrimStart('.').ToUpperInvariant();

        /// <summary>
        /// A path in the temp folder for a file with that extension: a new name each time when
        /// unique, else always the same name, so the next image replaces the last.
        /// </summary>
        public static string GetTempFilePath(string extension, bool isUnique) =>
            Path.Combine(Path.GetTempPath(), (isUnique ? Guid.NewGuid().ToString("N") : "dnViewImage") + extension);

        private static bool StartsWith(byte[] bytes, params byte[] signature) =>
            bytes != null && bytes.Length >= signature.Length && bytes.Take(signature.Length).SequenceEqual(signature);
        /// <summary>
        /// The file's bytes as Base64 text, as the picture columns store them.
        /// </summary>
        public static string GetBase64StringFromFilePath(string path) => Convert.ToBase64String(File.ReadAllBytes(path));
    }
}
