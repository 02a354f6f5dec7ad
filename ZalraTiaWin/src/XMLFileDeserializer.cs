/*
 * Reads XML from a file by handing the base text-stream deserializer a TextFileInputer opened for
 * a path. Assigning FileName closes any current inputer and opens a new one, and FileName,
 * FileSize and Encoding all read through that inputer, giving null or 0 until a path is set.
 */
using System;
using ZwBase.Metadata;
using ZalraTia;

namespace ZalraTiaWin {
  [ProgramInfo("AlexMorgan", "0.1")]
  public class XMLFileDeserializer : XMLTextStreamDeserializer {
    /// <summary>
    /// Null until a path is assigned; Dispose resets it to null.
    /// </summary>
    protected TextFileInputer m_inputer;

    #region constructors

    public XMLFileDeserializer() : base() { }
    public XMLFileDeserializer(string filePath)
      : this() {
      FileName = filePath;
    }
    public XMLFileDeserializer(IDeserializer parent, string filePath)
      : base(parent) {
      FileName = filePath;
    }

    #endregion

    #region properties

    public string FileName {
      get {
        if (m_inputer == null) return null;
        return m_inputer.FileName;
      }
      set {
        // Closing first keeps reassignment from leaving the previous file open.
        if (m_inputer != null) m_inputer.Close();
        m_inputer = new TextFileInputer(value);
      }
    }

    protected long FileSize {
      get {
        if (m_inputer == null) return 0;
        return m_inputer.FileSize;
      }
    }

    #endregion

    #region overrides of XMLTextStreamDeserializer

    protected override IInputer Reader {
      get {
        // With no inputer FileName is null, so this path always throws.
        if (m_inputer == null) {
          if (String.IsNullOrEmpty(FileName))
            throw new System.InvalidOperationException("you must specify a file before reading");
          m_inputer = new TextFileInputer(FileName);
        }
        return m_inputer;
      }
    }

    public override System.Text.Encoding Encoding {
      get {
        if (m_inputer == null) return null;
        return m_inputer.Encoding;
      }
    }

    public override ZalraTia.TerminalType Terminal { get { return TerminalType.File; } }

    /// <summary>
    /// The inputer is closed, disposed and nulled before base cleanup, so later property reads see
    /// no file.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        Close();
        if (m_inputer != null) {
          m_inputer.Dispose();
          m_inputer = null;
        }
      }
      base.Dispose(disposing);
    }

    #endregion

    /// <summary>
    /// The inputer is kept after closing, so FileName still reports the path; only Dispose releases
    /// it.
    /// </summary>
    public override void Close() {
      if (m_inputer != null)
        m_inputer.Close();
    }
  } // XMLFileDeserializer class
} // ZalraTiaWin
