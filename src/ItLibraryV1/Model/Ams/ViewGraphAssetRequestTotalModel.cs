using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ItLibraryV1.Model.Ams
{
    [Table("Ams_VwRefAssetRequestTotal")]
    public class ViewGraphAssetRequestTotalModel
    {
        [Key]
        public string KodeST { get; set; }
        public int? YearRequest { get; set; }
        public int? MonthRequest { get; set; }
        public int? AssetRecommendation { get; set; }
        public int? TotalReq { get; set; }
    }
}
