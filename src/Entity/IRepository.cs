using System.Linq;

namespace EfRepPatTest.Entity
{
    /// <summary>
    /// Abstract interface for a generic repository
    /// </summary>
    public interface IRepository<T> where T : class
    {
        IQueryable<T> GetAll();

        T GetById(object id);

        void Insert(T model);

        void Update(T model);

        void Delete(T model);
    }
}
