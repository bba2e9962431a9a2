/*
 * Maps table RDI_TEF, keyed by the int RDI_T_ID. It holds fields named for a card transaction:
 * three receipt texts, NSU and host NSU, an authorization code, date, amount, instalment number
 * and value, fee, type, network, card number, status, operator, BIN and a log. Every column apart
 * from the key is nullable. Recebimentos holds the related Recebimento rows but is left out of
 * JSON.
 */
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CardPaymentServiceApp.Model
{
    [Table("RDI_TEF")]
    public class RecebimentoTef : BaseModel
    {
        [Key]
        [Column("RDI_T_ID")]
        public int Id { get; set; }

        /// <summary>
        /// Three separate receipt text columns are kept: RDI_T_CUPOM, RDI_T_CUPOM_EST and
        /// RDI_T_CUPOM_COMPL.
        /// </summary>
        [Column("RDI_T_CUPOM")]
        public string? Cupom { get; set; }

        [Column("RDI_T_CUPOM_EST")]
        public string? CupomEstendido { get; set; }

        [Column("RDI_T_CUPOM_COMPL")]
        public string? CupomCompleto { get; set; }

        [Column("RDI_T_NSU")]
        public string? Nsu { get; set; }

        [Column("RDI_T_NSU_HOST")]
        public string? NsuHost { get; set; }

        [Column("RDI_T_COD_AUT")]
        public string? CodigoAutorizacao { get; set; }

        [Column("RDI_T_DATA")]
        public DateTime? Data { get; set; }

        /// <summary>
        /// Valor and ValorParcela are decimals, while Parcela is an int count.
        /// </summary>
        [Column("RDI_T_VALOR")]
        public decimal? Valor { get; set; }

        [Column("RDI_T_PARCELA")]
        public int? Parcela { get; set; }

        [Column("RDI_T_VALOR_PARCELA")]
        public decimal? ValorParcela { get; set; }

        [Column("RDI_T_TAXA")]
        public decimal? Taxa { get; set; }

        [Column("RDI_T_TIPO")]
        public string? Tipo { get; set; }

        [Column("RDI_T_REDE")]
        public string? Rede { get; set; }

        [Column("RDI_T_CARTAO")]
        public string? NumeroCartao { get; set; }

        [Column("RDI_T_STATUS")]
        public string? Status { get; set; }
        
        [Column("RDI_T_OPER")]
        public string? Operadora { get; set; }

        [Column("RDI_T_BIN")]
        public string? Bin { get; set; }

        [Column("RDI_T_LOG")]
        public string? Log { get; set; }

        /// <summary>
        /// JsonIgnore leaves this collection out of System.Text.Json output, so serializing a
        /// RecebimentoTef does not include its Recebimento rows.
        /// </summary>
        [JsonIgnore]
        public ICollection<Recebimento>? Recebimentos { get; set; }
    }
}
