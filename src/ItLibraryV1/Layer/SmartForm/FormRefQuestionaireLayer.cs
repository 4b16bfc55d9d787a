/*
 * Reads and stages changes to FormRefQuestionaires through a SmartFormContext; Insert, Update and
 * Delete take effect only after SaveChanges, and Get hands back untracked rows.
 */
using ItLibraryV1.Model;
using ItLibraryV1.Model.SmartForm;
using System.Linq;
using System.Web;

namespace ItLibraryV1.Layer.SmartForm
{
    public class FormRefQuestionaireLayer
    {
        private SmartFormContext _ctx;
        public FormRefQuestionaireLayer()
        {
            _ctx = new SmartFormContext();
        }

        /// <summary>
        /// With a shared context, another layer's SaveChanges also commits what this one staged,
        /// and the reverse.
        /// </summary>
        public FormRefQuestionaireLayer(SmartFormContext ctx)
        {
            _ctx = ctx;
        }

        public IQueryable<FormRefQuestionaireModel> Get()
        {
            return _ctx.FormRefQuestionaires
                   .AsNoTracking();
        }

        /// <summary>
        /// The entity is not validated or written until SaveChanges runs.
        /// </summary>
        public void Insert(FormRefQuestionaireModel model)
        {
            _ctx.FormRefQuestionaires.Add(model);
        }

        public void Update(FormRefQuestionaireModel model)
        {
            // Assume Entity has been set to Unchanged or Detached before
            _ctx.FormRefQuestionaires.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Modified;
        }

        /// <summary>
        /// The object needs its key set; the row is not loaded before the DELETE is staged.
        /// </summary>
        public void Delete(FormRefQuestionaireModel model)
        {
            // Assume Entity has been set to Unchanged or Detached before
            _ctx.FormRefQuestionaires.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Deleted;
        }

        public void SaveChanges()
        {
            _ctx.SaveChanges();
        }

    }
}
