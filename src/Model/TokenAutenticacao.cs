/*
 * Maps table GRW, keyed by GRW_GUID stored as a string, with a login, a date-time, an app name and
 * a one-character status.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CardPaymentServiceApp.Model
{
    [Table("GRW")]
    public class TokenAutenticacao : BaseModel
    {
        [Key]
        [Column("GRW_GUID")]
        public string? Guid { get; set; }

        [Column("GRW_USR_LOGIN")]
        public string? Login { get; set; }

        [Column("GRW_DTHR")]
        public DateTime? DataHora { get; set; }

        [Column("GRW_APP")]
        public string? App { get; set; }

        [Column("GRW_STATUS")]
        public char? Status { get; set; }
    }
}
