/*
 * Declares Log in the entities namespace as a class without members.
 */
namespace Obsalin.MudahMy.Entities
{
    public class Log
    {
    }
}
