/*
 * Holds KeyType, which selects where subclasses take their key material from.
 */
namespace veldevik.util
{
  public class Enums
  {
    public Enums()
		{
		}

    public enum KeyType
    {
      Password,
      Certificate
    }

  }
}
