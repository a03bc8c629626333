using System.Linq;
using Microsoft.EntityFrameworkCore;
using EfRepPatTest.Entity;

namespace EfRepPatTest.Data
{
    /// <summary>
    /// Entity Framework Core repository
    /// </summary>
    public class Repository<T> : IRepository<T> where T : class
    {
        #region fields
        DbContext context;
        #endregion fields

        #region ctors
        public Repository(DbContext context)
        {
            this.context = context;
        }
        #endregion ctors

        #region IRepository Members
        /// <summary>
        /// Get all entities as a query
        /// </summary>
        public IQueryable<T> GetAll()
        {
            return context.Set<T>();
        }

        /// <summary>
        /// Get entity by id, null when no row matches.
        /// </summary>
        public T GetById(object id)
        {
            return context.Set<T>().Find(id);
        }

        /// <summary>
        /// Add entity and save at once.
        /// </summary>
        public void Insert(T model)
        {
            context.Set<T>().Add(model);
            context.SaveChanges();
        }

        /// <summary>
        /// Update entity and save at once.
        /// </summary>
        public void Update(T model)
        {
            context.Set<T>().Update(model);
            context.SaveChanges();
        }

        /// <summary>
        /// Delete entity and save at once.
        /// </summary>
        public void Delete(T model)
        {
            context.Set<T>().Remove(model);
            context.SaveChanges();
        }
        #endregion IRepository Members
    }
}
