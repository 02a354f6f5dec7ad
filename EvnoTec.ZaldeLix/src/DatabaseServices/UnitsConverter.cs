/*
 * Type converter between UnitsValue enum members and strings. Parsing compares the input, ignoring
 * case, against each member's string form produced by ConvertTo with the same context and culture,
 * and throws FormatException when none matches. Only the invariant culture turns a value into its
 * ToString name, and other cultures defer to the base converter.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public class UnitsConverter : TypeConverter
	{
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			int result;
			if (!(sourceType == typeof(string)) && !base.CanConvertFrom(context, sourceType))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return (byte)result != 0;
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string text = value as string;
			if (text == null)
			{
				return base.ConvertFrom(context, culture, value);
			}
			Array values = Enum.GetValues(typeof(UnitsValue));
			for (int num = 0; num < values.Length; num++)
			{
				// With the invariant culture, input in any letter case that matches a member name
				// returns that member, and the first match in GetValues order wins.
				if (string.Compare(ConvertTo(context, culture, values.GetValue(num), typeof(string)) as string, text, true, CultureInfo.InvariantCulture) == 0)
				{
					return values.GetValue(num);
				}
			}
			throw new FormatException();
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && culture == CultureInfo.InvariantCulture)
			{
				return value.ToString();
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
