/*
 * Carries an ErrorStatus code alongside the usual exception message and keeps that code through
 * serialization by storing it as an integer under a fixed key. Each constructor takes the code
 * from the caller, except the parameterless one, which uses InvalidInput.
 */
using System;
using System.Security.Permissions;
using System.Resources;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;

namespace EvnoTec.ZaldeLix.Runtime
{
  [Serializable]
  public class Exception : System.Exception, ISerializable
  {
    private ErrorStatus m_es;

    public Exception(ErrorStatus es, string message, System.Exception innerException) : base(message, innerException)
    {
      m_es = es;
    }

    protected Exception(SerializationInfo info, StreamingContext context) : base(info, context)
    {
      // The key must match the one written in GetObjectData, or deserialization fails to find the
      // code.
      m_es = (ErrorStatus)info.GetInt32("ZcadErrorStatus");
    }

    [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      base.GetObjectData(info, context);
      // Base data is written first, and the code is stored as an int.
      info.AddValue("ZcadErrorStatus", (int)m_es);
    }

    public Exception(ErrorStatus es, string message) : base(message)
    {
      m_es = es;
    }

    public unsafe Exception(ErrorStatus es)
        : base(new string(Module1.zcadErrorStatusText((Zcad.ErrorStatus)es)))
    {
      m_es = es;
    }

    public Exception()
        : base()
    {
      m_es = ErrorStatus.InvalidInput;
    }

    public unsafe ErrorStatus ErrorStatus
    {
      get
      {
        return m_es;
      }
      set
      {
        m_es = value;
      }
    }
  }
}
