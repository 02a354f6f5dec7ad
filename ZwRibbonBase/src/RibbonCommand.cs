/*
 * Command object for WPF ICommand binding that holds a text, a numeric ID and a name. It can
 * always execute, and Execute does nothing unless a subclass overrides it.
 */
using System;
using System.Windows.Input;

namespace ZwRibbonBase
{
    public class RibbonCommand : ICommand
    {
        private string m_strCommand;
        private string m_srrName;
        private int m_ID;

        public string CommandText
        {
            get { return m_strCommand;}
            set { m_strCommand = value; }
        }
        public int CommandID
        {
            get { return m_ID; }
            set { m_ID = value;}
        }
        public string CommandName
        {
            get { return m_srrName; }
            set { m_srrName = value; }
        }
        #region ICommand Members

        /// <summary>
        /// Returns true for every parameter, so bound controls stay enabled.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        public virtual void Execute(object parameter)
        {
            
        }

        #endregion
    }
}
