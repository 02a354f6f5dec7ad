/*
 * Keeps an in-memory log document rooted at a "MigLog" element and reports exceptions to the user
 * in message boxes. The record methods append Event, Failure, Error or Unkown elements under that
 * root. Flush serializes the whole document to a Unicode XML file, and ResetRecord discards it and
 * starts an empty one. Dispose releases the document and leaves the field null.
 */
#region using

using System.Text;
using ZwBase;
using ICSharpCode.SharpZipLib.Zip;
using ZalraTia;
using ZalraTiaWin;
using System.Windows.Forms;
using System;
using Encoding = System.Text.Encoding;
#endregion

namespace WelroVex
{
	public class ZwMigrateReporter : IZwMigrateReporter, IExceptionMedia, IDisposable
	{
		#region constructor and desctructor
		public ZwMigrateReporter()
		{
			ReinitLogDoc();
		}
		#endregion
		#region private vars
		private Document m_logDoc;
		#endregion
		#region IZwMigrateReporter Members
		#region IExceptionMedia Members

		public ExceptionResult SystemNoise(System.Exception se)
		{
			// A null argument is rejected with InvalidArgException.
			if(null == se )
				throw new InvalidArgException(GetType().FullName, "Noise", "null exception 'e'");

			IException ie = se as IException;
			// Exceptions that also implement IException get the richer OK/Cancel prompt from
			// Noise.
			if(null != ie)
				return this.Noise(ie);

			MessageBoxIcon icon = MessageBoxIcon.Exclamation;
			MessageBoxButtons buttons = MessageBoxButtons.OK;

			string title = "WelroVex system exception";

			DialogResult ret = MessageBox.Show(string.Format("An system exception has occured.\nDiscription:\n{0}\n", se.Message), title,
				buttons, icon);

			// With only an OK button the usual result is 0. Retry maps to Reattempt, and any other
			// result falls back to Abort.
			switch (ret)
			{
				case DialogResult.OK:
				case DialogResult.Ignore:
				case DialogResult.Yes:
					return 0;
				case DialogResult.Retry:
					return ExceptionResult.Reattempt;
			}
			return ExceptionResult.Abort;  //DialogResult.No, DialogResult.Cancel or others
		}
		
		public ExceptionResult Noise(IException e)
		{
			if(null == e)
				throw new InvalidArgException(GetType().FullName, "Noise", "null exception 'e'");

			MessageBoxIcon icon = MessageBoxIcon.Stop;
			MessageBoxButtons buttons = MessageBoxButtons.OKCancel;

			string title = string.Format("WelroVex {0}", e.Fault);

			DialogResult ret = MessageBox.Show(string.Format("An exception has occured.\nDiscription:\n{0}\n" +
				"Click \"OK\" to ignore it or click \"Cancel\" to abort", e.Description), title,
				buttons, icon);

			// OK returns 0 to let the caller go on. Cancel and any other result reach the Abort
			// fallback.
			switch (ret)
			{
				case DialogResult.OK:
                case DialogResult.Ignore:
                case DialogResult.Yes:
					return 0;
                case DialogResult.Retry:
					return ExceptionResult.Reattempt;
				case DialogResult.No:
					break;
			}

			return ExceptionResult.Abort;  //DialogResult.Cancel or others
		}

		#endregion
		#region IMigrateReporter Members

		public void RecordSilently(IException e)
		{
			string nodeName = null;
			// Unlisted fault levels are stored under the element name "Unkown", and the
			// description becomes the element's text under the root.
			switch(e.Level)
			{
				case FaultLevel.Event:
					nodeName = "Event";
					break;
				case FaultLevel.Failure:
					nodeName = "Failure";
					break;
				case FaultLevel.Error:
					nodeName = "Error";
					break;
				default :
					nodeName = "Unkown";
					break;		
			}
			m_logDoc.AddElement(nodeName, m_logDoc.GenerateReasonableId(), null, e.Description, m_logDoc.Root);
		}

		public void RecordEvent(string message)
		{
			// Null or empty messages are not logged; the same rule holds for warnings and errors.
			if(string.IsNullOrEmpty(message))
			{
				return;
			}
			m_logDoc.AddElement("Event", m_logDoc.GenerateReasonableId(), null, message, m_logDoc.Root);
		}

		public void RecordWarning(string message)
		{
			if(string.IsNullOrEmpty(message))
			{
				return;
			}
			// Warnings are stored under the same "Failure" name that RecordSilently uses for
			// failure-level faults.
			m_logDoc.AddElement("Failure", m_logDoc.GenerateReasonableId(), null, message, m_logDoc.Root);
		}

		public void RecordError(string message)
		{
			if(string.IsNullOrEmpty(message))
			{
				return;
			}
			m_logDoc.AddElement("Error", m_logDoc.GenerateReasonableId(), null, message, m_logDoc.Root);
		}

		
		public void Flush(string logFileName)
		{
			// Only ZwException from serialization is caught and shown through Noise; other
			// exception types reach the caller.
			try
			{
				XMLFileSerializer xfs = new XMLFileSerializer(Encoding.Unicode, logFileName);
				m_logDoc.Serialize(xfs);
			}
			catch(ZwException ex)
			{
				Noise(ex);
			}
		}
		public void ResetRecord()
		{
			ReinitLogDoc();
		}
		#endregion
		#endregion
		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (null != m_logDoc)
				{
					m_logDoc.Dispose();
					m_logDoc = null;
				}
			}
		}

		#endregion
		#region private funs
		protected void ReinitLogDoc()
		{
			// Any previous document is disposed before it is replaced.
			if (null != m_logDoc)
				m_logDoc.Dispose();
			m_logDoc = new ZalraTia.Document(new ValidatorFactory());
			// The root has no parent. Later records attach to it through m_logDoc.Root.
			m_logDoc.AddElement("MigLog", m_logDoc.GenerateReasonableId(), null, null, null);
		}
		#endregion
	}
}
