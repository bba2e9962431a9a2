/*
 * Maps table CNT. Rows are keyed together by a short series and a string type, and the number is
 * held in CNT_NUM.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CardPaymentServiceApp.Model
{
    [Table("CNT")]
    public class Contador : BaseModel
    {
        [Key]
        [Column("CNT_SERIE")]
        public short Serie { get; set; }
        
        [Key]
        [Column("CNT_TIPO")]
        public string? Tipo { get; set; }
        
        [Column("CNT_NUM")]
        public int Numero { get; set; }
    }
}
