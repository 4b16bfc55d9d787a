/*
 * Gives read-only access to the ViewGraphAssetLaptopStatuses set. Get returns an untracked,
 * deferred query, so no rows load until the caller enumerates it.
 */
using ItLibraryV1.Model;
using ItLibraryV1.Model.Ams;

namespace ItLibraryV1.Layer.Ams
{
    public class ViewGraphAssetStatusLayer
    {
        private AmsContext _ctx;


        public ViewGraphAssetStatusLayer()
        {
            _ctx = new AmsContext();
        }


        public ViewGraphAssetStatusLayer(AmsContext ctx)
        {
            _ctx = ctx;
        }


        public System.Linq.IQueryable<ViewGraphAssetLaptopStatusModel> Get()
        {
            return _ctx.ViewGraphAssetLaptopStatuses.AsNoTracking();
        }
    }
}
