/*
 * Carries one progress message and the name of the algorithm that sent it to handlers of
 * CryptoBase.EncryptionProgressChanged.
 */
using System;

namespace veldevik.util
{
  public class EncryptionEventArgs : EventArgs
  {
    // member variables
    string m_EventInfo = "";
    string m_AlgorithmName = "";

    /// <summary>
    /// CryptoBase.OnChanged uses this constructor, passing its message and its own AlgorithmName.
    /// </summary>
    public EncryptionEventArgs(string a_EventData, string a_AlgorithmName)
    {
      this.EventData = a_EventData;
      this.AlgorithmName = a_AlgorithmName;
    }

    // parameterless constructor
    public EncryptionEventArgs()
    {
    }

    // properties
    public string EventData
    {
      get
      {
        return this.m_EventInfo;
      }
      set
      {
        this.m_EventInfo = value;
      }
    }
    public string AlgorithmName
    {
      get
      {
        return this.m_AlgorithmName;
      }
      set
      {
        this.m_AlgorithmName = value;
      }
    }

  }
}
