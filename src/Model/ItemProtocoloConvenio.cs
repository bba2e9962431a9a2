/*
 * Maps table IPC with a four-part key: the FPC serie and number, and the OSM serie and number.
 * IPC_OSM_SERIE is a short while IPC_FPC_SERIE is an int, so keep those widths when matching
 * values.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CardPaymentServiceApp.Model
{
    [Table("IPC")]
    public class ItemProtocoloConvenio : BaseModel
    {
        [Key]
        [Column("IPC_FPC_SERIE")]
        public int IpcFpcSerie { get; set; }

        [Key]
        [Column("IPC_FPC_NUM")]
        public int IpcFpcNum { get; set; }
        
        [Key]
        [Column("IPC_OSM_SERIE")]
        public short IpcOsmSerie { get; set; }
        
        [Key]
        [Column("IPC_OSM_NUM")]
        public int IpcOsmNum { get; set; }
        
        [Column("IPC_STATUS")]
        public string? IpcStatus { get; set; }
    }
}
