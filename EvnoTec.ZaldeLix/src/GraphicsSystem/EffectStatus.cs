/*
 * Holds the state of one graphics effect and notifies listeners when its Enabled value is set.
 * Handlers attach through EffectOnChanged, which combines them into a single delegate field. The
 * Enabled setter invokes that field with this instance as sender and a new EventArgs.
 * raise_EffectOnChanged invokes it with whatever sender and arguments its caller supplies. The
 * other properties store their values without notifying anyone.
 */
using System;


namespace EvnoTec.ZaldeLix.GraphicsSystem
{
	public class EffectStatus
	{
		private UniqueString effectUniqueString;

		private string effectName;

		private int available;

		private int recommended;

		private int enabled;

		private int featureLevel;

		private EventHandler m_EffectOnChanged;

		public event EventHandler EffectOnChanged
		{
			add
			{
				m_EffectOnChanged = (EventHandler)Delegate.Combine(m_EffectOnChanged, value);
			}
			remove
			{
				m_EffectOnChanged = (EventHandler)Delegate.Remove(m_EffectOnChanged, value);
			}
		}

		/// <summary>
		/// Does nothing when no handler is attached.
		/// </summary>
		public void raise_EffectOnChanged(object o, EventArgs args)
		{
			if (null != m_EffectOnChanged)
			{
				m_EffectOnChanged(o, args);
			}
		}

		public int FeatureLevel
		{
			get
			{
				return featureLevel;
			}
			set
			{
				featureLevel = value;
			}
		}

		public int Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				enabled = value;
				// Copying the delegate into a local before the null test means a handler removed
				// between the test and the call cannot cause a null invocation. The event fires on
				// every set, even when the value is unchanged.
				EventHandler m_EffectOnChanged = this.m_EffectOnChanged;
				EventArgs args = new EventArgs();
				if (null != m_EffectOnChanged)
				{
					m_EffectOnChanged(this, args);
				}
			}
		}

		public int Recommended
		{
			get
			{
				return recommended;
			}
			set
			{
				recommended = value;
			}
		}

		public int Available
		{
			get
			{
				return available;
			}
			set
			{
				available = value;
			}
		}

		public string EffectName
		{
			get
			{
				return effectName;
			}
			set
			{
				effectName = value;
			}
		}

		public UniqueString EffectUniqueString
		{
			get
			{
				return effectUniqueString;
			}
			set
			{
				effectUniqueString = value;
			}
		}
	}
}
