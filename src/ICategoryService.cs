/*
 * Declares the category operations CategoryService implements: list all, look up by int id, and
 * insert, update or delete.
 */
using System.Collections.Generic;
using EfRepPatTest.Entity;

namespace EfRepPatTest.Service
{
    /// <summary>
    /// Abstract interface for Category
    /// </summary>
    public interface ICategoryService
    {
        List<Category> GetAll();

        Category GetById(int id);

        void Insert(Category model);

        void Update(Category model);

        void Delete(Category model);
    }
}
