/*
 * Wraps a category repository behind ICategoryService, with each method forwarding to the matching
 * repository call after a guard. GetById treats an id of 0 as no category and returns null without
 * touching the repository. Insert, Update and Delete throw ArgumentNullException on a null model.
 * GetAll turns the repository's result into a List.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using EfRepPatTest.Entity;

namespace EfRepPatTest.Service
{
    /// <summary>
    /// Category service
    /// </summary>
    public class CategoryService : ICategoryService
    {
        #region fields
        /// <summary>
        /// Assigned only in the constructor and read by every method.
        /// </summary>
        IRepository<Category> categoryRepository;
        #endregion fields

        #region ctors
        public CategoryService(IRepository<Category> categoryRepository)
        {
            this.categoryRepository = categoryRepository;
        }
        #endregion ctors

        #region ICategoryService Members
        /// <summary>
        /// Get all categories
        /// </summary>
        /// <returns>List of category</returns>
        public List<Category> GetAll()
        {
            // ToList enumerates the repository result at once, so callers get a filled list rather
            // than a deferred sequence.
            return categoryRepository.GetAll().ToList<Category>();
        }

        /// <summary>
        /// Get category by id.
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>Category</returns>
        public Category GetById(int id)
        {
            // Only 0 short-circuits here, so negative ids still reach the repository.
            if (0 == id)
                return null;

            return categoryRepository.GetById(id);
        }

        /// <summary>
        /// Add category.
        /// </summary>
        /// <param name="model">Category</param>
        public void Insert(Category model)
        {
            // The null check runs before the repository call, so nothing is inserted when the
            // model is null.
            if (null == model)
                throw new ArgumentNullException("category");

            categoryRepository.Insert(model);
        }

        /// <summary>
        /// Update category.
        /// </summary>
        /// <param name="model">Category</param>
        public void Update(Category model)
        {
            if (null == model)
                throw new ArgumentNullException("category");

            categoryRepository.Update(model);
        }

        /// <summary>
        /// Delete category.
        /// </summary>
        /// <param name="model">Category</param>
        public void Delete(Category model)
        {
            if (null == model)
                throw new ArgumentNullException("category");

            categoryRepository.Delete(model);
        }
        #endregion ICategoryService Members
    }
}
