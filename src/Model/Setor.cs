/*
 * Maps table STR, keyed by the string STR_COD, with STR_EMP_COD as a nullable int of the same type
 * as Empresa's EMP_COD key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CardPaymentServiceApp.Model
{
    [Table("STR")]
    public class Setor : BaseModel
    {
        [Key]
        [Column("STR_COD")]
        public string? StrCod { get; set; }

        [Column("STR_EMP_COD")]
        public int? StrEmpCod { get; set; }
    }
}
