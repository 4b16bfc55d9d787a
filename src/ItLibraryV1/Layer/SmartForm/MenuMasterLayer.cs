/*
 * Returns the MenuModels set of a SmartFormContext as a no-tracking query that runs when
 * enumerated; no write methods are provided.
 */
using ItLibraryV1.Model;
using ItLibraryV1.Model.SmartForm;
using System.Linq;
using System.Web;

namespace ItLibraryV1.Layer.SmartForm
{
    public class MenuMasterLayer
    {
        private SmartFormContext _ctx;
        public MenuMasterLayer()
        {
            _ctx = new SmartFormContext();
        }

        public MenuMasterLayer(SmartFormContext ctx)
        {
            _ctx = ctx;
        }

        public IQueryable<FormMenuMasterModel> Get()
        {
            return _ctx.MenuModels
                   .AsNoTracking();
        }

    }
}
