using System;
using System.Linq;
using System.Collections.Generic;
using EfRepPatTest.Entity;

namespace EfRepPatTest.Service
{
    /// <summary>
    /// Product service
    /// </summary>
    public class ProductService : IProductService
    {
        #region fields
        IRepository<Product> productRepository;
        #endregion fields

        #region ctors
        /// <summary>
        /// The repository is kept without a null check, so a null repository fails on first use.
        /// </summary>
        public ProductService(IRepository<Product> productRepository)
        {
            this.productRepository = productRepository;
        }
        #endregion ctors

        #region IProductService Members
        /// <summary>
        /// Get all products
        /// </summary>
        /// <returns>List of product</returns>
        public List<Product> GetAll()
        {
            // ToList runs the query once and returns a new list, which is empty rather than null
            // when there are no products.
            return productRepository.GetAll().ToList<Product>();
        }

        /// <summary>
        /// Get product by id.
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>Product</returns>
        public Product GetById(long id)
        {
            // Id zero returns null without calling the repository. Any other value, negative ones
            // included, goes to the repository's GetById.
            if (0 == id)
                return null;

            return productRepository.GetById(id);
        }

        /// <summary>
        /// Add Product.
        /// </summary>
        /// <param name="model">Product</param>
        public void Insert(Product model)
        {
            // A null product throws ArgumentNullException and the repository is never called.
            // Update and Delete repeat this check.
            if (null == model)
                throw new ArgumentNullException("product");

            productRepository.Insert(model);
        }

        /// <summary>
        /// Update Product.
        /// </summary>
        /// <param name="model">Product</param>
        public void Update(Product model)
        {
            if (null == model)
                throw new ArgumentNullException("product");

            productRepository.Update(model);
        }

        /// <summary>
        /// Delete Product.
        /// </summary>
        /// <param name="model">Product</param>
        public void Delete(Product model)
        {
            if (null == model)
                throw new ArgumentNullException("product");

            productRepository.Delete(model);
        }
        #endregion IProductService Members
    }
}
