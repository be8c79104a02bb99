/*
 * Lists the image file formats the models can refer to.
 */
namespace zaldeTra.Models
{
    public enum FileFormat {PNG, JPG, JPEG, GIF, BMP}
}
