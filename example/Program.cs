/*
 * Both services wrap repositories over one shared context. Each entity is inserted, renamed,
 * updated, looked up, listed and deleted in that order, and each step prints its result.
 */
using System;
using System.Linq;
using EfRepPatTest.Data;
using EfRepPatTest.Entity;
using EfRepPatTest.Service;

// Runs every job of both services once on the SQLite file named by the first argument.
var context = new EfDbContext("Data Source=" + (args.Length > 0 ? args[0] : "example.db"));
var categoryService = new CategoryService(new Repository<Category>(context));
var productService = new ProductService(new Repository<Product>(context));

var category = new Category { Name = "Books" };
categoryService.Insert(category);
// The id is read after Insert because saving fills in the database-generated key. Before that the
// id is still zero.
Console.WriteLine("Category inserted with id " + category.Id);
category.Name = "Novels";
categoryService.Update(category);
Console.WriteLine("Category found by id: " + categoryService.GetById(category.Id).Name);
Console.WriteLine("All categories: " + string.Join(", ", categoryService.GetAll().Select(c => c.Name)));
categoryService.Delete(category);
// The comparison is true only while a row still matches the id, so False shows the delete took
// effect.
Console.WriteLine("Category deleted, found by id: " + (null != categoryService.GetById(category.Id)));

var product = new Product { Name = "Pen" };
productService.Insert(product);
Console.WriteLine("Product inserted with id " + product.Id);
product.Name = "Pencil";
productService.Update(product);
Console.WriteLine("Product found by id: " + productService.GetById(product.Id).Name);
Console.WriteLine("All products: " + string.Join(", ", productService.GetAll().Select(p => p.Name)));
productService.Delete(product);
Console.WriteLine("Product deleted, found by id: " + (null != productService.GetById(product.Id)));
