/*
 * Marks a string property for per-property encryption by tripledes, which looks for it only on
 * public properties.
 */
using System;

namespace veldevik.util.attributes
{
  [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property,
    AllowMultiple = false,
    Inherited = true)]
  public class EncryptFieldAttribute : Attribute
  {
    public EncryptFieldAttribute()
    {
    }
  }
}
