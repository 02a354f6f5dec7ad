/*
 * Holds one row of string-valued attributes (type, layer, line type, block name, image name, xref
 * name, colour, sub-colour, line weight, two image strings) plus a selection flag, for a bound
 * view to display. Each property setter stores its value in a private field and then calls
 * NotifyPropertyChanged with the property's own name. Listeners added through PropertyChanged are
 * told which property changed. No validation or conversion happens, so null or empty strings are
 * stored as given.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Controls;



public class ObjectDatas : INotifyPropertyChanged {

	public ObjectDatas() {
		b_IsSelected = false;
	}
	private string s_TypeValue;
	public string TypeValue {
		get {
			string result = s_TypeValue;
			return result;
		}
		set {
			// The event fires on every assignment, even when the new value equals the old one, so
			// assigning the same value again still makes listeners refresh.
			s_TypeValue = value;
			// The name string must match the property name exactly, or listeners that go by name
			// will not pick up the change.
			NotifyPropertyChanged("TypeValue");
		}
	}

	private string s_LayerValue;
	public string LayerValue {
		get {
			string result = s_LayerValue;
			return result;
		}
		set {
			s_LayerValue = value;
			NotifyPropertyChanged("LayerValue");
		}
	}

	private string s_LineTypeValue;
	public string LineTypeValue {
		get {
			string result = s_LineTypeValue;
			return result;
		}
		set {
			s_LineTypeValue = value;
			NotifyPropertyChanged("LineTypeValue");
		}
	}

	private string s_BlockNameValue;
	public string BlockNameValue {
		get {
			string result = s_BlockNameValue;
			return result;
		}
		set {
			s_BlockNameValue = value;
			NotifyPropertyChanged("BlockNameValue");
		}
	}

	private string s_ImageNameValue;
	public string ImageNameValue {
		get {
			string result = s_ImageNameValue;
			return result;
		}
		set {
			s_ImageNameValue = value;
			NotifyPropertyChanged("ImageNameValue");
		}
	}

	private string s_XrefNameValue;
	public string XrefNameValue {
		get {
			string result = s_XrefNameValue;
			return result;
		}
		set {
			s_XrefNameValue = value;
			NotifyPropertyChanged("XrefNameValue");
		}
	}

	private string s_ColorValue;
	public string ColorValue {
		get {
			string result = s_ColorValue;
			return result;
		}
		set {
			s_ColorValue = value;
			NotifyPropertyChanged("ColorValue");
		}
	}

	private string s_SubColorValue;
	public string SubColorValue {
		get {
			string result = s_SubColorValue;
			return result;
		}
		set {
			s_SubColorValue = value;
			NotifyPropertyChanged("SubColorValue");
		}
	}

	private string s_ColorImage;
	public string ColorImage {
		get {
			string result = s_ColorImage;
			return result;
		}
		set {
			s_ColorImage = value;
			NotifyPropertyChanged("ColorImage");
		}
	}

	private string s_LineWeightValue;
	public string LineWeightValue {
		get {
			string result = s_LineWeightValue;
			return result;
		}
		set {
			s_LineWeightValue = value;
			NotifyPropertyChanged("LineWeightValue");
		}
	}

	private string s_LineWeightImage;
	public string LineWeightImage {
		get {
			string result = s_LineWeightImage;
			return result;
		}
		set {
			s_LineWeightImage = value;
			NotifyPropertyChanged("LineWeightImage");
		}
	}

	private bool b_IsSelected;
	public bool IsSelected {
		get {
			bool result = b_IsSelected;
			return result;
		}
		set {
			// Like the string setters, this notifies unconditionally, so toggling to the same
			// state still raises PropertyChanged.
			b_IsSelected = value;
			NotifyPropertyChanged("IsSelected");
		}
	}

	/// <summary>
	/// Synchronized add and remove lock on the instance, so concurrent subscribe or unsubscribe
	/// calls cannot lose a handler while Combine or Remove builds the new delegate.
	/// </summary>
	public event PropertyChangedEventHandler PropertyChanged {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			PropertyChangedEvent = (PropertyChangedEventHandler)System.Delegate.Combine(PropertyChangedEvent, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			PropertyChangedEvent = (PropertyChangedEventHandler)System.Delegate.Remove(PropertyChangedEvent, value);
		}
	}
	/// <summary>
	/// The field is null until the first handler is added, and again after the last one is removed.
	/// </summary>
	private PropertyChangedEventHandler PropertyChangedEvent;

	private void NotifyPropertyChanged(string propertyName) {
		// Copying to a local first means a handler removed on another thread after the null check
		// cannot leave a null delegate to be invoked.
		PropertyChangedEventHandler handler = PropertyChangedEvent;
		if (handler != null)
			handler(this, new PropertyChangedEventArgs(propertyName));
	}
}
