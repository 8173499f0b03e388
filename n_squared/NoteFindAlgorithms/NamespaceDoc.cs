/*
 * Declares an empty public class in the note-finding namespace, with no members.
 */
namespace n_squared.NoteFindAlgorithms
{
   public class
   NamespaceDoc
   {
   }
}
