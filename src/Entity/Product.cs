/*
 * Product record like Category, but with a long key.
 */
namespace EfRepPatTest.Entity
{
    /// <summary>
    /// Product
    /// </summary>
    public class Product
    {
        public long Id { get; set; }

        public string Name { get; set; }
    }
}
