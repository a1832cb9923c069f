/*
 * Declares Lead, an entity class that has no members.
 */
namespace Obsalin.MudahMy.Entities
{
    public class Lead
    {
    }
}
