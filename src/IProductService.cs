/*
 * Declares product operations, as ProductService implements them: list all, look up by long id,
 * and insert, update or delete.
 */
using System.Collections.Generic;
using EfRepPatTest.Entity;

namespace EfRepPatTest.Service
{
    /// <summary>
    /// Abstract interface for Product
    /// </summary>
    public interface IProductService
    {
        List<Product> GetAll();

        Product GetById(long id);

        void Insert(Product model);

        void Update(Product model);

        void Delete(Product model);
    }
}
