/*
 * Holds image bytes, their format and a Base64 copy, and derives a lowercase file extension from
 * the format.
 */
namespace zaldeTra.Models 
{
    public class ImageModel
    {
        public byte[] Data { get; set; }
        public FileFormat TypeCode { get; set; }
        
        /// <summary>
        /// For a format member named Png, this gives ".png".
        /// </summary>
        public string FileExtension => 
            $".{TypeCode.ToString().ToLower()}";

        public string Base64String { get; set; }
    }
}
