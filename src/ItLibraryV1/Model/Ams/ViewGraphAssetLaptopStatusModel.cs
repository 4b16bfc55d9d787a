using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ItLibraryV1.Model.Ams
{
    [Table("Ams_VwRefAssetLaptopStatus")]
    public class ViewGraphAssetLaptopStatusModel
    {
        [Key]
        public string SiteStatus { get; set; }
        public int? YearStatus { get; set; }
        public int? MonthStatus { get; set; }
        public string StatusCode { get; set; }
        public string StatusDesc { get; set; }
        public int? TotalStatus { get; set; }
    }
}
