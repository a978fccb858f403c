/*
 * Empty subclass of Order that adds no members of its own.
 */
namespace RorWebInterface
{
    public class RWService : Order
    {
        public RWService()
        {
        }
    }
}
