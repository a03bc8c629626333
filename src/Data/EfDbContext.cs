using Microsoft.EntityFrameworkCore;
using EfRepPatTest.Entity;

namespace EfRepPatTest.Data
{
    /// <summary>
    /// Entity Framework Core context on SQLite
    /// </summary>
    public class EfDbContext : DbContext
    {
        #region ctors
        /// <summary>
        /// Opens the SQLite database named by the connection string and creates its schema when it has none.
        /// </summary>
        public EfDbContext(string connectionString)
            : base(new DbContextOptionsBuilder().UseSqlite(connectionString).Options)
        {
            Database.EnsureCreated();
        }
        #endregion ctors

        public DbSet<Category> Categories { get; set; }

        public DbSet<Product> Products { get; set; }
    }
}
