/*
 * Marks a class or struct, derived types included, so that tripledes encrypts its marked
 * properties instead of serializing the whole object.
 */
using System;

namespace veldevik.util.attributes
{
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct,
    AllowMultiple = false,
    Inherited = true)]
  public class FieldLevelEncryptionAttribute : Attribute
  {
    public FieldLevelEncryptionAttribute()
    {
    }
  }
}
