/*
 * Declares an empty class whose Execute method does nothing.
 */
namespace WebApplication3
{
    public class _Imports
    {
        protected void Execute()
        {
        }
    }
}
