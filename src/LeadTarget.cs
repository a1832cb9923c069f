/*
 * Declares LeadTarget in the settings entities namespace, without members.
 */
namespace Obsalin.MudahMy.Entities.Settings
{
    public class LeadTarget
    {
    }
}
