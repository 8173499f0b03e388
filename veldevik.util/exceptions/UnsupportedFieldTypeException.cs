/*
 * Raised by tripledes when a property marked for field-level encryption is not a string; it keeps
 * the property's name and the name of the type declaring it.
 */
using System;

namespace veldevik.util.exceptions
{
  public class UnsupportedFieldTypeException : Exception 
  {
    string m_FieldName = "";
    string m_ParentObject = "";
    /// <summary>
    /// The message is built from the field name alone; for a property Age it reads "Age is not a
    /// supported type to perform field-level encryption".
    /// </summary>
    public UnsupportedFieldTypeException(string a_FieldName, string a_ParentObject)
      : base(a_FieldName + " is not a supported type to perform field-level encryption")
    {
      m_FieldName = a_FieldName;
      m_ParentObject = a_ParentObject;
    }
    public string FieldName
    {
      get { return m_FieldName; }
    }
    public string ParentObjectName
    {
      get { return m_ParentObject; }
    }
  }
}
