/*
 * Gives read-only access to the ViewGraphAssetRequestTotals set through an untracked, deferred
 * query. With the parameterless constructor, each instance creates its own AmsContext.
 */
using ItLibraryV1.Model;
using ItLibraryV1.Model.Ams;

namespace ItLibraryV1.Layer.Ams
{
    public class ViewGraphTotalAssetRequestLayer
    {
        private AmsContext _ctx;


        public ViewGraphTotalAssetRequestLayer()
        {
            _ctx = new AmsContext();
        }


        public ViewGraphTotalAssetRequestLayer(AmsContext ctx)
        {
            _ctx = ctx;
        }


        public System.Linq.IQueryable<ViewGraphAssetRequestTotalModel> Get()
        {
            return _ctx.ViewGraphAssetRequestTotals.AsNoTracking();
        }
    }
}
