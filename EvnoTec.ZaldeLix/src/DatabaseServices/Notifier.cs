/*
 * Stand-alone INotifyPropertyChanged implementation. The event accessors combine handlers into one
 * delegate field, and OnPropertyChanged wraps the property name in event arguments and raises them
 * with this object as sender.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public class Notifier : INotifyPropertyChanged
    {
        private PropertyChangedEventHandler m_pHander;

        public Notifier()
        {
        }
        
        public void OnPropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            add
            { m_pHander = (PropertyChangedEventHandler)Delegate.Combine(m_pHander, value); }
            remove
            { m_pHander = (PropertyChangedEventHandler)Delegate.Remove(m_pHander, value); }
        }

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // With no subscribers the field is null and raising does nothing.
            if (m_pHander != null)
                m_pHander(sender, e);
        }
    }
}
