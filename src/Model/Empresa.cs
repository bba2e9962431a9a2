/*
 * Maps table EMP, keyed by the int EMP_COD, with EMP_CGC as a nullable string.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CardPaymentServiceApp.Model
{
    [Table("EMP")]
    public class Empresa : BaseModel
    {
        [Key]
        [Column("EMP_COD")]
        public int EmpCod { get; set; }

        [Column("EMP_CGC")]
        public string? EmpCgc { get; set; }
    }
}
