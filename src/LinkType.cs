/*
 * The two link kinds, Outlook or Owa, that a User can carry.
 */
namespace JalbeRex.Application.Components
{
    public enum LinkType
    {
        Outlook,
        Owa
    }
}
