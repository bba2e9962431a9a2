/*
 * Maps table MTE, keyed together by the int serie and seq, with a nullable OSM serie and number
 * pair and a nullable string column, MTE_STR_RECEP.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CardPaymentServiceApp.Model
{
    [Table("MTE")]
    public class MovimentoTesouraria : BaseModel
    {
        [Key]
        [Column("MTE_SERIE")]
        public int MteSerie { get; set; }

        [Key]
        [Column("MTE_SEQ")]
        public int MteSeq { get; set; }

        /// <summary>
        /// Both OSM columns are nullable, so a row need not reference an OSM pair; the serie is a
        /// short, like IpcOsmSerie.
        /// </summary>
        [Column("MTE_OSM_SERIE")]
        public short? MteOsmSerie { get; set; }

        [Column("MTE_OSM")]
        public int? MteOsm { get; set; }

        [Column("MTE_STR_RECEP")]
        public string? MteStrRecep { get; set; }
    }
}
