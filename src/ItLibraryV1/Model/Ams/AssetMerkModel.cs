/*
 * Maps the Ams_TRefAssetMerk table to a code-and-name pair keyed by AssetMerkCode.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ItLibraryV1.Model.Ams
{
    [Table("Ams_TRefAssetMerk")]
    public class AssetMerkModel
    {
        [Key]
        public string AssetMerkCode { get; set; }
        public string AssetMerkName { get; set; }
    }
}
