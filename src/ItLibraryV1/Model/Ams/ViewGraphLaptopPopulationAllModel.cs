using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ItLibraryV1.Model.Ams
{
    [Table("Ams_VwRefAssetLaptopPopulationAll")]
    public class ViewGraphLaptopPopulationAllModel
    {
        [Key]
        public string AssetSite { get; set; }
        public string AssetTypeCode { get; set; }
        public int? TotalPerSite { get; set; }
    }
}
