/*
 * Category record with an int key and a name, stored through EfDbContext.
 */
namespace EfRepPatTest.Entity
{
    /// <summary>
    /// Category
    /// </summary>
    public class Category
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
