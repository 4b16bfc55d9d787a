/*
 * Maps FM_REF_ACTIVITY_SMAP_007_BSS: each activity, keyed by ActivityId, carries a GivingCategory
 * code and a description.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ItLibraryV1.Model.SmartForm
{
    [Table("FM_REF_ACTIVITY_SMAP_007_BSS")]
    public class FormRefActivity007SmapModel
    {
        [Key]
        public string ActivityId { get; set; }
        public string GivingCategory { get; set; }
        public string ActivityDesc { get; set; }
    }
}
