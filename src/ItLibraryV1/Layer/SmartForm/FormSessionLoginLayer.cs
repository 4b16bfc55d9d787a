/*
 * Offers only a read of FormSessions from a SmartFormContext, returned as a deferred, no-tracking
 * query; the layer has no methods that write.
 */
using ItLibraryV1.Model;
using ItLibraryV1.Model.SmartForm;
using System.Linq;
using System.Web;

namespace ItLibraryV1.Layer.SmartForm
{
    public class FormSessionLoginLayer
    {
        private SmartFormContext _ctx;
        public FormSessionLoginLayer()
        {
            _ctx = new SmartFormContext();
        }

        public FormSessionLoginLayer(SmartFormContext ctx)
        {
            _ctx = ctx;
        }

        public IQueryable<FormSessionLoginModel> Get()
        {
            return _ctx.FormSessions
                   .AsNoTracking();
        }

    }
}
