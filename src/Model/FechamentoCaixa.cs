/*
 * Maps table FCX, keyed together by FCX_CCR_CAIXA and FCX_DTHR_ATUAL. Both status columns are
 * plain nullable strings, so no set of allowed values is enforced here.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CardPaymentServiceApp.Model
{
    [Table("FCX")]
    public class FechamentoCaixa : BaseModel
    {
        [Key]
        [Column("FCX_CCR_CAIXA")]
        public string? FcxCcrCaixa { get; set; }

        [Key]
        [Column("FCX_DTHR_ATUAL")]
        public DateTime? FcxDthrAtual { get; set; }

        [Column("FCX_STATUS")]
        public string? FcxStatus { get; set; }
        
        [Column("FCX_RECEP_STATUS")]
        public string? FcxRecepStatus { get; set; }
    }
}
