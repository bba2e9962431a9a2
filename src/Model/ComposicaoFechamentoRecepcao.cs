/*
 * Maps table IFR. All five properties carry [Key], forming one composite key that repeats
 * FechamentoCaixa's two key columns and MovimentoTesouraria's two key columns under the IFR_
 * prefix, plus IFR_SEQ.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CardPaymentServiceApp.Model
{
    [Table("IFR")]
    public class ComposicaoFechamentoRecepcao : BaseModel
    {
        [Key]
        [Column("IFR_FCX_CCR_CAIXA")]
        public string? IfrFcxCcrCaixa { get; set; }

        [Key]
        [Column("IFR_FCX_DTHR_ATUAL")]
        public DateTime? IfrFcxDthrAtual { get; set; }

        [Key]
        [Column("IFR_MTE_SERIE")]
        public int IfrMteSerie { get; set; }

        [Key]
        [Column("IFR_MTE_SEQ")]
        public int IfrMteSeq { get; set; }

        [Key]
        [Column("IFR_SEQ")]
        public decimal IfrSeq { get; set; }
    }
}
