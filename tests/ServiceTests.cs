/*
 * Tests each service operation against a real SQLite file. The file belongs to the test-class
 * instance, which xUnit creates anew for each test, so every test starts from an empty database.
 * Service calls go through fresh contexts from Categories() or Products(), so reads come from the
 * file rather than from tracked entities. Two tests pin the guard behavior: id 0 and null models.
 */
using System;
using System.IO;
using EfRepPatTest.Data;
using EfRepPatTest.Entity;
using EfRepPatTest.Service;
using Xunit;

namespace EfRepPatTest.Tests
{
    /// <summary>
    /// The services over Repository and EfDbContext on a temporary SQLite file, joined as the example joins them.
    /// </summary>
    public class ServiceTests : IDisposable
    {
        #region fields
        /// <summary>
        /// A GUID name gives each test instance its own file. The file appears when the first
        /// context runs EnsureCreated.
        /// </summary>
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        #endregion fields

        public void Dispose()
        {
            // Runs after each test. File.Delete does nothing if no file was ever created.
            File.Delete(file);
        }

        /// <summary>
        /// A category service on a new context, so that each call sees only what was saved.
        /// </summary>
        CategoryService Categories()
        {
            return new CategoryService(new Repository<Category>(new EfDbContext("Data Source=" + file)));
        }

        /// <summary>
        /// A product service on a new context, so that each call sees only what was saved.
        /// </summary>
        ProductService Products()
        {
            return new ProductService(new Repository<Product>(new EfDbContext("Data Source=" + file)));
        }

        [Fact]
        public void CategoryGetAllListsEverySavedCategory()
        {
            Assert.Empty(Categories().GetAll());
            Categories().Insert(new Category { Name = "Books" });
            Assert.Equal("Books", Assert.Single(Categories().GetAll()).Name);
        }

        [Fact]
        public void CategoryGetByIdFindsTheCategoryOrNull()
        {
            var context = new EfDbContext("Data Source=" + file);
            // The explicit id 7 is stored as given, so the lookup uses a known key. No row has id
            // 8, so GetById gives null.
            context.Categories.Add(new Category { Id = 7, Name = "Books" });
            context.SaveChanges();
            Assert.Equal("Books", Categories().GetById(7).Name);
            Assert.Null(Categories().GetById(8));
        }

        [Fact]
        public void CategoryInsertSavesAndSetsTheId()
        {
            var category = new Category { Name = "Books" };
            Categories().Insert(category);
            // Zero is the unset default, so a nonzero id shows that saving filled in the generated
            // key.
            Assert.NotEqual(0, category.Id);
            Assert.Equal("Books", Categories().GetById(category.Id).Name);
        }

        [Fact]
        public void CategoryUpdateSavesTheChange()
        {
            var category = new Category { Name = "Books" };
            Categories().Insert(category);
            // This is a new, untracked object carrying the saved id, sent on a fresh context. The
            // change reaches the row only through the key.
            Categories().Update(new Category { Id = category.Id, Name = "Novels" });
            Assert.Equal("Novels", Categories().GetById(category.Id).Name);
        }

        [Fact]
        public void CategoryDeleteRemovesTheCategory()
        {
            var category = new Category { Name = "Books" };
            Categories().Insert(category);
            // The delete goes through a different context than the insert. The same object, id
            // included, is attached there for removal.
            Categories().Delete(category);
            Assert.Null(Categories().GetById(category.Id));
        }

        [Fact]
        public void ProductGetAllListsEverySavedProduct()
        {
            Assert.Empty(Products().GetAll());
            Products().Insert(new Product { Name = "Pen" });
            Assert.Equal("Pen", Assert.Single(Products().GetAll()).Name);
        }

        [Fact]
        public void ProductGetByIdFindsTheProductOrNull()
        {
            var context = new EfDbContext("Data Source=" + file);
            // 5000000000 exceeds the int maximum of 2147483647, so this checks that the long key
            // round-trips past 32 bits.
            context.Products.Add(new Product { Id = 5000000000, Name = "Pen" });
            context.SaveChanges();
            Assert.Equal("Pen", Products().GetById(5000000000).Name);
            Assert.Null(Products().GetById(5000000001));
        }

        [Fact]
        public void ProductInsertSavesAndSetsTheId()
        {
            var product = new Product { Name = "Pen" };
            Products().Insert(product);
            Assert.NotEqual(0, product.Id);
            Assert.Equal("Pen", Products().GetById(product.Id).Name);
        }

        [Fact]
        public void ProductUpdateSavesTheChange()
        {
            var product = new Product { Name = "Pen" };
            Products().Insert(product);
            Products().Update(new Product { Id = product.Id, Name = "Pencil" });
            Assert.Equal("Pencil", Products().GetById(product.Id).Name);
        }

        [Fact]
        public void ProductDeleteRemovesTheProduct()
        {
            var product = new Product { Name = "Pen" };
            Products().Insert(product);
            Products().Delete(product);
            Assert.Null(Products().GetById(product.Id));
        }

        [Fact]
        public void ZeroIdGivesNullWithoutCallingTheRepository()
        {
            var context = new EfDbContext("Data Source=" + file);
            // Any use of a disposed context throws ObjectDisposedException. A null result
            // therefore shows the services answered id 0 without reaching the repository.
            context.Dispose();
            Assert.Null(new CategoryService(new Repository<Category>(context)).GetById(0));
            Assert.Null(new ProductService(new Repository<Product>(context)).GetById(0));
        }

        [Fact]
        public void NullModelThrowsArgumentNullExceptionNamedForTheModel()
        {
            // The string argument also requires the exception's ParamName to equal "category".
            Assert.Throws<ArgumentNullException>("category", () => Categories().Insert(null));
            Assert.Throws<ArgumentNullException>("category", () => Categories().Update(null));
            Assert.Throws<ArgumentNullException>("category", () => Categories().Delete(null));
            Assert.Throws<ArgumentNullException>("product", () => Products().Insert(null));
            Assert.Throws<ArgumentNullException>("product", () => Products().Update(null));
            Assert.Throws<ArgumentNullException>("product", () => Products().Delete(null));
        }
    }
}
