/*
 * Maps each row of the table 'Itab' onto a plain property bag through data-annotation attributes,
 * with one property per column named field_, kode_ or col_. It holds no logic, and Lang is the
 * only property kept out of the mapping.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention;

#region InfoTable
/// <summary>
/// Binds the class to the table 'Itab'; column names come from each Column attribute, not from the
/// property names.
/// </summary>
[Table("Itab")]
public class InfoTable
{
    [Column("field_data")]
    public string? Data { get; set; }
    [Column("field_dord")]
    public int Dord { get; set; }
    [Column("field_dbf")]
    public string? Dbf { get; set; }
    [Column("field_name")]
    public string? Name { get; set; }
    [Column("field_alia")]
    public string? Alias { get; set; }
    [Column("field_calc")]
    public bool Calc { get; set; }
    [Column("field_type")]
    public string? ColumnType { get; set; }
    [Column("field_len")]
    public int Length { get; set; }
    [Column("field_dec")]
    public int Dec { get; set; }
    [Column("field_long")]
    public string? Long { get; set; }
    /// <summary>
    /// StringLength limits Expression, Expression1, Add and License to 254 characters and Nequ to
    /// 100.
    /// </summary>
    [Column("field_expr")]
    [StringLength(254)]
    public string? Expression { get; set; }
    [Column("field_exp1")]
    [StringLength(254)]
    public string? Expression1 { get; set; }
    [Column("field_add")]
    [StringLength(254)]
    public string? Add { get; set; }
    [Column("field_nequ")]
    [StringLength(100)]
    public string? Nequ { get; set; }
    [Column("field_mand")]
    public string? Mandant { get; set; }
    [Column("field_mval")]
    public string? MandantValue { get; set; }
    [Column("field_liz")]
    [StringLength(254)]
    public string? License { get; set; }
    [Column("field_prim")]
    public string? Prim { get; set; }
    [Column("field_ausw")]
    public string? Auswertung { get; set; }
    [Column("field_id")]
    public int ID { get; set; }
    [Column("kode_obj")]
    public string? KodeObject { get; set; }
    [Column("kode_xchec")]
    public bool KodeXchec { get; set; }
    [Column("col_kode")]
    public int ColKode { get; set; }
    [Column("col_beschr")]
    public int ColBeschreibung { get; set; }
    [Column("field_arr")]
    public string? ArrayName { get; set; }
    [Column("field_arri")]
    public int ArrayIndex { get; set; }
    /// <summary>
    /// NotMapped keeps Lang out of the 'Itab' columns, so the database mapping never reads or
    /// writes it; it starts as an empty string rather than null.
    /// </summary>
    [NotMapped]
    public string Lang { get; set; } = string.Empty;
}
#endregion
