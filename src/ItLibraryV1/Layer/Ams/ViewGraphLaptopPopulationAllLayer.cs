/*
 * Gives read-only access to the ViewGraphLaptopPopulationAlls set. Get hands back an untracked
 * query that runs only when enumerated, and this class has no write methods.
 */
using ItLibraryV1.Model;
using ItLibraryV1.Model.Ams;

namespace ItLibraryV1.Layer.Ams
{
    public class ViewGraphLaptopPopulationAllLayer
    {
        private AmsContext _ctx;


        public ViewGraphLaptopPopulationAllLayer()
        {
            _ctx = new AmsContext();
        }


        public ViewGraphLaptopPopulationAllLayer(AmsContext ctx)
        {
            _ctx = ctx;
        }


        public System.Linq.IQueryable<ViewGraphLaptopPopulationAllModel> Get()
        {
            return _ctx.ViewGraphLaptopPopulationAlls.AsNoTracking();
        }
    }
}
