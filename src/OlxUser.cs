/*
 * Wraps one OlxUserData instance behind the data property, which stays null until assigned.
 */
namespace Obsalin
{
  public class OlxUser
  {
    private OlxUserData userData;
    public OlxUserData data
    {
      get
      {
        return this.userData;
      }
      set
      {
        this.userData = value;
      }
    }
}
}
