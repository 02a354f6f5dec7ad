/*
 * Runs ProcessCommunication.exe with the caller's arguments and turns its exit code into a
 * CheckResult. Check blocks until the result is known, while AsynCheck calls back when the process
 * exits or a timer fires. Each check starts with Reset, whose Cleanup kills and releases the
 * previous process, handlers and timer, so an instance tracks one check at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ZwBase;
using ZwBase.Metadata;

namespace WelroVex
{
	[ProgramInfo("AlexMorgan", "0.1")]
	public class LicenseChecker:IDisposable
	{
		/// <summary>
		/// Helper exit codes are cast straight to this enum: 0 Authorized, 1 NotAuthorized, 2
		/// CheckProcTimeout, 3 Failed; other codes give unnamed values.
		/// </summary>
		public enum CheckResult
		{
			Authorized,
			NotAuthorized,
			CheckProcTimeout,
			Failed
		}


		public delegate void AsynCheckOverHandler(LicenseChecker.CheckResult result, TextReader output);
		private Process m_checkProc;
		private LicenseChecker.AsynCheckOverHandler m_handlers;
		private Timer m_ansyTimer;

		protected void Cleanup()
		{
			if (m_checkProc != null)
			{
				try
				{
					// GetProcessById throws ArgumentException once the process is gone, which
					// sends it to Dispose instead of Kill; an unstarted process throws on Id and
					// lands in the empty catch.
					if (Process.GetProcessById(m_checkProc.Id) != null)
					{
						m_checkProc.Kill();
					}
				}
				catch (ArgumentException)
				{
					m_checkProc.Dispose();
				}
				catch (Exception)
				{
				}
				m_checkProc.Close();
				m_checkProc = null;
			}
			m_handlers = null;
			if (m_ansyTimer != null)
			{
				if (m_ansyTimer.Enabled)
				{
					m_ansyTimer.Stop();
				}
				m_ansyTimer.Dispose();
				m_ansyTimer = null;
			}
		}


		protected void Reset()
		{
			Cleanup();
			m_checkProc = new Process();
			// Resolved against the current working directory, not the executable's folder.
			string fullPath = Path.GetFullPath(".\\ProcessCommunication.exe");
			if (string.IsNullOrEmpty(fullPath) || !File.Exists(fullPath))
			{
				throw new FileNotExistsException(GetType().FullName, "Reset", string.IsNullOrEmpty(fullPath) ? "" : fullPath);
			}
			m_checkProc.StartInfo.FileName = fullPath;
			m_checkProc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			m_checkProc.StartInfo.RedirectStandardOutput = true;
			m_checkProc.StartInfo.RedirectStandardError = true;
			m_checkProc.StartInfo.ErrorDialog = false;
			// Redirecting output requires shell execution to be off.
			m_checkProc.StartInfo.UseShellExecute = false;
		}


		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				Cleanup();
			}
		}

		#region IDisposable 成员

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

		public LicenseChecker()
		{
		}

		public CheckResult Check(string strArguments, TimeSpan tsTimeout, Stream output)
		{
			Reset();
			try
			{
				m_checkProc.StartInfo.Arguments = strArguments;
				if (!m_checkProc.Start())
				{
					return LicenseChecker.CheckResult.Failed;
				}
				if (m_checkProc.WaitForExit((int)tsTimeout.TotalMilliseconds))
				{
					if (output != null && output.CanWrite)
					{
						System.Text.UnicodeEncoding uEncoding = new System.Text.UnicodeEncoding();
						// Stdout is read after exit and written as UTF-16 bytes, then rewound when
						// possible so the caller reads from the start.
						byte[] bytes = uEncoding.GetBytes(m_checkProc.StandardOutput.ReadToEnd());
						output.Write(bytes, 0, bytes.Length);
						if (output.CanSeek)
						{
							output.Seek(0L, SeekOrigin.Begin);
						}
					}
					return (CheckResult)m_checkProc.ExitCode;
				}
				m_checkProc.Kill();
				return CheckResult.CheckProcTimeout;
			}
			catch (Exception)
			{
				return CheckResult.Failed;
			}
		}


		public void AsynCheck(string strArguments, LicenseChecker.AsynCheckOverHandler asynCallback, TimeSpan tsTimeout)
		{
			Reset();
			if (asynCallback == null)
			{
				throw new InvalidArgException(GetType().FullName, "AsynCheck", "null 'asynCallback'");
			}
			m_checkProc.StartInfo.Arguments = strArguments;
			m_checkProc.EnableRaisingEvents = true;
			m_handlers = (LicenseChecker.AsynCheckOverHandler)Delegate.Combine(m_handlers, asynCallback);
			m_checkProc.Exited += new EventHandler(Process_Exited);
			try
			{
				m_checkProc.Start();
			}
			catch (Exception)
			{
				// If Start throws, the callback receives Failed and a null reader.
				asynCallback(LicenseChecker.CheckResult.Failed, null);
			}
			m_ansyTimer = new Timer();
			// A WinForms timer: Tick runs on the UI message loop, and Interval rejects values
			// below 1 ms.
			m_ansyTimer.Interval = (int)tsTimeout.TotalMilliseconds;
			m_ansyTimer.Tick += new EventHandler(TimerElapsed);
			m_ansyTimer.Start();
		}


		private void Process_Exited(object sender, EventArgs e)
		{
			m_ansyTimer.Stop();
			if (m_handlers != null)
			{
				m_handlers((LicenseChecker.CheckResult)m_checkProc.ExitCode, m_checkProc.StandardOutput);
			}
			// Clearing the handlers leaves nothing for a later exit or tick to call.
			m_handlers = null;
		}


		private void TimerElapsed(object sender, EventArgs e)
		{
			m_ansyTimer.Stop();
			try
			{
				if (!m_checkProc.HasExited)
				{
					// Kill errors, such as an exit in between, are swallowed before the timeout is
					// reported.
					m_checkProc.Kill();
				}
			}
			catch (Exception) { }

			if (m_handlers != null)
			{
				m_handlers(LicenseChecker.CheckResult.CheckProcTimeout, m_checkProc.StandardOutput);
			}
			m_handlers = null;
		}
	}
}
