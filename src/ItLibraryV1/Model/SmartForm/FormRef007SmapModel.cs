/*
 * Maps FM_REF_SMAP_007_BSS as a lookup from a giving category code, which is also its key, to a
 * description.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ItLibraryV1.Model.SmartForm
{
    [Table("FM_REF_SMAP_007_BSS")]
    public class FormRef007SmapModel
    {
        [Key]
        public string GivingCategory { get; set; }
        public string GivingCategoryDesc { get; set; }
    }
}
