/*
 * Maps table RDI, one row per entry, keyed together by RDI_MTE_SERIE, RDI_MTE_SEQ and RDI_SEQ.
 * Every column apart from the keys is nullable. Property names often differ from column names, and
 * the Column attribute is what binds each one.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CardPaymentServiceApp.Model
{
    [Table("RDI")]
    public class Recebimento : BaseModel
    {
        [Key]
        [Column("RDI_MTE_SERIE")]
        public int MteSerie { get; set; }
        
        [Key]
        [Column("RDI_MTE_SEQ")]
        public int MteSeq { get; set; }

        /// <summary>
        /// The third key part is a decimal, not an int.
        /// </summary>
        [Key]
        [Column("RDI_SEQ")]
        public decimal RdiSeq { get; set; }

        /// <summary>
        /// FormaPagamento, LibRepasse, Praca and Recepcao are single-character codes; their allowed
        /// values are not defined here.
        /// </summary>
        [Column("RDI_FORMA_PAG")]
        public char? FormaPagamento { get; set; }

        [Column("RDI_VCTO")]
        public DateTime? DataVencimento { get; set; }

        [Column("RDI_VALOR")]
        public decimal? Valor { get; set; }

        [Column("RDI_NUM_CARTAO")]
        public string? NumeroCartao { get; set; }

        [Column("RDI_LIB_REPASSE")]
        public char? LibRepasse { get; set; }

        [Column("RDI_CRE_COD")]
        public string? CodigoCartaoCredito { get; set; }

        [Column("RDI_PRACA")]
        public char? Praca { get; set; }

        [Column("RDI_RECEPCAO")]
        public char? Recepcao { get; set; }

        /// <summary>
        /// The column is RDI_CARTAO_LOTE even though the property is named LoteCartaoNSU.
        /// </summary>
        [Column("RDI_CARTAO_LOTE")]
        public string? LoteCartaoNSU { get; set; }

        [Column("RDI_USR_LOGIN")]
        public string? UserLogin { get; set; }

        [Column("RDI_DTHR_REG")]
        public DateTime? DataRegistro { get; set; }

        [Column("RDI_VALOR_COMPLEMENTO")]
        public decimal? ValorComplemento { get; set; }

        /// <summary>
        /// A nullable int, the same type as RecebimentoTef's Id key; null leaves this row without a
        /// RDI_T_ID value.
        /// </summary>
        [Column("RDI_TEF_ID")]
        public int? RecebimentoTEFId { get; set; }

        [Column("RDI_BAN_CRE")]
        public int? BandeiraCredito { get; set; }
    }
}
