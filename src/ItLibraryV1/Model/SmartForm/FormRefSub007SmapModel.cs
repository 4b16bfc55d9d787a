/*
 * Maps FM_REF_SUB_SMAP_007_BSS: each sub-category code is its own key and carries a GivingCategory
 * code and a description.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ItLibraryV1.Model.SmartForm
{
    [Table("FM_REF_SUB_SMAP_007_BSS")]
    public class FormRefSub007SmapModel
    {
        [Key]
        public string SubGivingCategory { get; set; }
        public string GivingCategory { get; set; }
        public string SubGivingCategoryDesc { get; set; }
    }
}
