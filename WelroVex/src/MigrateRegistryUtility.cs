/*
 * Writes elements read from a registry manifest back into the Windows registry under a profile
 * root. An element's XML path becomes a key path by dropping its first level and, for named
 * elements, its last level, which names the value. WriteRegistry then either writes a typed value
 * through WriteRegistryItem or opens a subkey, depending on the element class. Key names, value
 * names and string data pass through EntityRefToPunctuaton first, and failures are logged or
 * routed through ExceptionHandlerUtility.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZwBase;
using ZwWinBase;
using ZalraTia;
using ZalraTiaWin;
using Microsoft.Win32;

namespace WelroVex {
	public static class MigrateRegistryUtility {
		/// <summary>
		/// Turns the validator's sGt, sLt and sLeftSlash markers back into '&gt;', '&lt;' and '/',
		/// in that order; null or empty input is returned as is.
		/// </summary>
		public static string EntityRefToPunctuaton( string buf ) {
			if( string.IsNullOrEmpty( buf ) ) {
				return buf;
			}

			return buf.Replace( SystemRegistryElementValidator.sGt, ">" ).
				Replace( SystemRegistryElementValidator.sLt, "<" ).
				Replace( SystemRegistryElementValidator.sLeftSlash, "/" );
		}

		/// <summary>
		/// Always writes a String value, using an empty string when elm.Value is null. A path with
		/// levels Root, Editor and Font for an element named Font leaves only Editor, so the value
		/// Font is set in the key profRoot\Editor.
		/// </summary>
		public static void WriteStringToRegistry( ZaldeLixMigrateContext ctx, string profRoot, Element elm, XMLPath path ) {
			if( null == elm || null == path || path.Depth < 1 ) {
				ctx.LogMedia.RecordError( "unable to find profile path in system registry" );
				return;
			}

			string profilePath = profRoot;
			if( string.IsNullOrEmpty( profilePath ) ) {
				ctx.LogMedia.RecordError( "unable to find profile path in system registry" );
				return;
			}

			// The first level only marks the root key and is dropped.
			XMLPath regPath = path.RemoveFirst();
			//last part must be handled
			if( !string.IsNullOrEmpty( elm.Name ) ) {//a named item, the last part is the item itself
				//remove last part
				if( regPath.Depth > 0 ) {
					regPath = regPath.RemoveLast();
				}
				else {
					//ignore it, this situation should never happen
					return;
				}
			}

			string regParent = profilePath.Trim( '\\' ) + @"\" + regPath.ToString();
			if( !string.IsNullOrEmpty( regParent ) ) {
				regParent = MigrateRegistryUtility.EntityRefToPunctuaton( regParent );
			}

			RegistryKey parentKey = SystemRegistry.OpenRegistry( regParent, false, true );
			if( null == parentKey ) {
				ctx.LogMedia.RecordError( string.Format( "unable to find registry entry: \"{0}\"", regParent ) );
				return;
			}

			string itemName = elm.Name;
			if( !string.IsNullOrEmpty( itemName ) ) {
				itemName = MigrateRegistryUtility.EntityRefToPunctuaton( itemName );
			}
			SystemRegistry.SetValue( parentKey, itemName, elm.Value == null ? string.Empty : elm.Value, RegistryValueKind.String );
			parentKey.Close();
		}

		/// <summary>
		/// Unlike the writers, a null element or a path of depth zero throws InvalidArgException;
		/// unnamed elements are skipped. The parent key under the current version and language's
		/// profile root is opened and closed again, with a log entry when it cannot be opened; no
		/// value is written.
		/// </summary>
		public static void CreateRegistry( ZaldeLixMigrateContext ctx, Element elm, XMLPath path ) {
			if( null == elm || null == path || path.Depth <= 0 ) {
				throw new InvalidArgException( "ZALDELIX2012Handlers", "CreateRegistry", "null element or null path" );
			}

			if( string.IsNullOrEmpty( elm.Name ) ) {
				return;
			}

			string profilePath = ctx.ZaldeLixProductProfileRegistryEntry( ctx.CurrentVersion, ctx.CurrentLanguage );

			if( string.IsNullOrEmpty( profilePath ) ) {
				ctx.LogMedia.RecordError( "unable to find profile path in system registry" );
				return;
			}

			XMLPath regPath = path.RemoveFirst();
			if( regPath.Depth <= 0 ) {
				//ignore it, this situation should never happen
				return;
			}
			// regPath.RemoveLast() is turned into text by the string concatenation, dropping the
			// level that names the item.
			string regParent = profilePath.Trim( '\\' ) + @"\" + regPath.RemoveLast();

			try {
				if( !string.IsNullOrEmpty( regParent ) ) {
					regParent = MigrateRegistryUtility.EntityRefToPunctuaton( regParent );
				}

				RegistryKey parentKey = SystemRegistry.OpenRegistry( regParent, false, true );
				if( null == parentKey ) {
					ctx.LogMedia.RecordError( string.Format( "unable to access registry entry: \"{0}\"", regParent ) );
					return;
				}
				parentKey.Close();
			}
			catch( Exception ex ) {
				ExceptionHandlerUtility.HandleSysException( ctx, ex );
			}
		}

		public static void WriteRegistry( ZaldeLixMigrateContext ctx, Element elm, string registryroot ) {
			if( null == elm ) {
				return;
			}

			if( string.IsNullOrEmpty( registryroot ) ) {
				ctx.LogMedia.RecordError( "unable to find profile path in system registry" );
				return;
			}

			XMLPath xPath = elm.Path;
			// With a null or empty path, registryroot itself is the key.
			if( null != xPath && xPath.Depth > 0 ) {
				//remove the first level, as the first level is just a indicator of what's the root key
				xPath = xPath.RemoveFirst();
				//last part must be handled
				if( !string.IsNullOrEmpty( elm.Name ) ) {//a named item, the last part is the item itself
					//remove last part
					if( xPath.Depth > 0 ) {
						xPath = xPath.RemoveLast();
					}
					else {
						//ignore it, this situation should never happen
						return;
					}
				}

				registryroot = registryroot.Trim( '\\' ) + @"\" + xPath.ToString();
			}

			RegistryKey regKey = null;
			try {
				regKey = SystemRegistry.OpenRegistry( registryroot, false, true );
				if( null == regKey ) {
					ctx.LogMedia.RecordError( string.Format( "unable to access registry entry: \"{0}\"", registryroot ) );
					return;
				}
			}
			catch( Exception ex ) {
				// When HandleSysException does not rethrow, the method returns here, so the
				// finally below only runs with an opened key.
				ExceptionHandlerUtility.HandleSysException( ctx, ex );

				return;
			}

			try {
				Dictionary<string, string> attrs = elm.Attributs;
				if( elm.Class == SystemRegisterDeserializer.s_strItem ) {
					string valueType = null == attrs ? null : attrs.ContainsKey( SystemRegisterDeserializer.s_strAttType ) ?
						attrs[SystemRegisterDeserializer.s_strAttType] : null;

					if( string.IsNullOrEmpty( valueType ) ) {
						throw new LogicalException( "ZALDELIX2012Handlers", "WriteRegistry", string.Format( "registry item without a \"{0}\" attribute", SystemRegisterDeserializer.s_strAttType ) );
					}

					// The type attribute must name a RegistryValueKind. Enum.TryParse is
					// case-sensitive here and also accepts digits, so "DWord" or "4" pass, "dword"
					// fails, and "42" parses but is rejected by IsDefined.
					RegistryValueKind rvk = RegistryValueKind.None;
					if( !Enum.TryParse<RegistryValueKind>( valueType, out rvk ) ||
						!Enum.IsDefined( typeof( RegistryValueKind ), rvk ) ) {
						throw new LogicalException( "ZALDELIX2012Handlers", "WriteRegistry", string.Format( "unrecognized registry value type \"{0}\"", valueType ) );
					}

					// attrs cannot be null here, because a non-empty type was read from it; a
					// missing or empty count leaves iValueCount at -1, meaning absent.
					string valueCount = attrs.ContainsKey( SystemRegisterDeserializer.s_strAttCount ) ?
						attrs[SystemRegisterDeserializer.s_strAttCount] : null;
					int iValueCount = -1;
					if( !string.IsNullOrEmpty( valueCount ) ) {
						if( !int.TryParse( valueCount, out iValueCount ) ) {
							throw new LogicalException( "ZALDELIX2012Handlers", "WriteRegistry", string.Format( "unrecognized registry value count \"{0}\"", valueCount ) );
						}
					}

					try {
						// LogicalExceptions thrown while converting the value are caught here and
						// passed to HandleSysException as well.
						MigrateRegistryUtility.WriteRegistryItem( ctx, regKey, elm.Name, rvk, iValueCount, elm.Value );
					}
					catch( Exception ex ) {
						ExceptionHandlerUtility.HandleSysException( ctx, ex );
					}
				}
				else if( elm.Class == SystemRegisterDeserializer.s_strEntry ) {
					try {
						string registryName = elm.Name;
						if( !string.IsNullOrEmpty( registryName ) ) {
							registryName = EntityRefToPunctuaton( registryName );
						}
						// An entry element only opens the subkey it names below regKey; no value
						// is written.
						SystemRegistry.OpenRegistry( regKey, registryName, false, true );
					}
					catch( Exception ex ) {
						ExceptionHandlerUtility.HandleSysException( ctx, ex );
					}
				}
				else {
					throw new LogicalException( "ZALDELIX2012Handlers", "WriteRegistry", string.Format( "unexpected class name \"{0}\"", elm.Class ) );
				}
			}
			finally {
				// Runs after every outcome of the class dispatch, including the LogicalExceptions
				// thrown above, which still reach the caller.
				regKey.Close();
			}
		}

		/// <summary>
		/// Converts the manifest text into the object SetValue expects for valueType, checking
		/// counts for list types. Validation failures throw LogicalException to the caller, while
		/// errors from SetValue go through HandleSysException.
		/// </summary>
		public static void WriteRegistryItem( ZaldeLixMigrateContext ctx, RegistryKey parentKey, string itemName, RegistryValueKind valueType, int iValueCount, string value ) {
			object realValue = null;

			switch( valueType ) {
				case RegistryValueKind.Binary:
					if( iValueCount < 0 ) {
						throw new LogicalException( "ZALDELIX2012Handlers", "WriteRegistryItem", "binary type has no ValueCount attribute" );
					}

					if( string.IsNullOrEmpty( value ) ) {//is there are no value
						if( 0 != iValueCount ) {
							throw new LogicalException( "ZALDELIX2012Handlers", "WriteRegistryItem", @"value count that indicated by ""ValueCount"" attribute does not equal with actual value count" );
						}

						realValue = new byte[0];
					}
					else {
						// With a space splitter, " 0a ff 3" splits into "", "0a", "ff" and "3".
						// After dropping the empty piece the count must be 3, and the bytes become
						// 0x0A, 0xFF and 0x03. HexNumber parsing rejects a "0x" prefix and
						// anything above FF.
						string[] bytesValue = value.Split( SystemRegisterDeserializer.s_strBinarySpliter[0] );

						List<string> bytesValues = new List<string>();

						//remove '' from result array that generated because of string starting with ' ' or of ' ' in middle and end of string
						for( int i = 0; i < bytesValue.Length; i++ ) {
							if( bytesValue[i] != string.Empty ) {
								bytesValues.Add( bytesValue[i] );
							}
						}

						//check if the value count equals with the specified value count
						if( bytesValues.Count != iValueCount ) {
							throw new LogicalException( "ZALDELIX2012Handlers", "WriteRegistryItem", @"value count that indicated by ""ValueCount"" attribute does not equal with actual value count" );
						}

						byte[] data = new byte[bytesValues.Count];
						for( int i = 0; i < iValueCount; i++ ) {
							if( false == byte.TryParse( bytesValues[i], System.Globalization.NumberStyles.HexNumber, null, out data[i] ) ) {
								throw new LogicalException( "ZALDELIX2012Handlers", "WriteRegistryItem", string.Format( "unable to convert value \"{0}\" to a byte", bytesValues[i] ) );
							}
						}

						bytesValues.Clear();

						realValue = data;
					}
					break;
				case RegistryValueKind.MultiString:
					if( iValueCount < 0 ) {
						throw new LogicalException( "ZALDELIX2012Handlers", "WriteRegistryItem", "MultiString type has no ValueCount attribute" );
					}
					if( string.IsNullOrEmpty( value ) ) {
						if( 0 != iValueCount ) {
							throw new LogicalException( "ZALDELIX2012Handlers", "WriteRegistryItem", @"value count that indicated by ""ValueCount"" attribute does not equal with actual value count" );
						}

						realValue = new string[0];
					}
					else {
						//not use '\0' as split char, as in some languages, '\0' really means 'end of string', which cause the program behave differently in that language
						string[] splittedValue = value.Split( SystemRegisterDeserializer.s_strMutiStringSpliter[0] );

						List<string> validSplittedValues = new List<string>();
						//remove '' from result array that generated because of string starting with '\0' or of '\0' in middle and end of string
						for( int i = 0; i < splittedValue.Length; i++ ) {
							if( splittedValue[i] != string.Empty ) {
								// The assignment also stores the converted string back into
								// splittedValue, so the array reused below already holds converted
								// text.
								validSplittedValues.Add( splittedValue[i] = MigrateRegistryUtility.EntityRefToPunctuaton( splittedValue[i] ) );
							}
						}

						//check if the value count equals with the specified value count
						if( validSplittedValues.Count != iValueCount ) {
							throw new LogicalException( "ZALDELIX2012Handlers", "WriteRegistryItem", @"value count that indicated by ""ValueCount"" attribute does not equal with actual value count" );
						}

						// Reuses the split array when no empty pieces were dropped; otherwise
						// copies the kept pieces into a new array of exact size.
						if( validSplittedValues.Count == splittedValue.Length ) {
							realValue = splittedValue;
						}
						else {
							realValue = new string[validSplittedValues.Count];
							splittedValue = realValue as string[];
							validSplittedValues.CopyTo( splittedValue, 0 );
						}
						validSplittedValues.Clear();
					}
					break;
				case RegistryValueKind.DWord:
					if( string.IsNullOrEmpty( value ) ) {
						throw new LogicalException( "ZALDELIX2012Handlers", "WriteRegistryItem", "DWORD type has a null or empty value" );
					}

					uint tmpInt = 0;
					// Only unsigned decimal text from 0 to 4294967295 parses. The cast to int
					// keeps the 32-bit pattern in an unchecked context, so 4294967295 is stored as
					// -1, while "-1" or hex text is rejected.
					if( false == uint.TryParse( value, System.Globalization.NumberStyles.Integer, null, out tmpInt ) ) {
						throw new LogicalException( "ZALDELIX2012Handlers", "WriteRegistryItem", string.Format( "value \"{0}\" isn't a DWORD", value ) );
					}
					else {
						realValue = (int)tmpInt;
					}
					break;
				case RegistryValueKind.QWord:
					if( string.IsNullOrEmpty( value ) ) {
						throw new LogicalException( "ZALDELIX2012Handlers", "WriteRegistryItem", "QWord type has a null or empty value" );
					}
					ulong tmpLong = 0;
					if( false == ulong.TryParse( value, System.Globalization.NumberStyles.Integer, null, out tmpLong ) ) {
						throw new LogicalException( "ZALDELIX2012Handlers", "WriteRegistryItem", string.Format( "value \"{0}\" isn't a QWord", value ) );
					}
					else {
						// Same as DWORD at 64 bits: 18446744073709551615 becomes -1L.
						realValue = (long)tmpLong;
					}
					break;
				case RegistryValueKind.String:
				case RegistryValueKind.ExpandString:
					realValue = string.IsNullOrEmpty( value ) ? string.Empty : MigrateRegistryUtility.EntityRefToPunctuaton( value );
					break;
				case RegistryValueKind.Unknown:
				case RegistryValueKind.None:
					// The text is passed as is; if it is null, nothing is written below.
					realValue = value;
					break;
				default:
					// Reached only when valueType is not a defined RegistryValueKind, which
					// WriteRegistry already rules out through IsDefined.
					throw new LogicalException( "ZALDELIX2012Handlers", "WriteRegistryItem", string.Format( "unrecognized registry value type \"{0}\"", valueType ) );
			}

			try {
				if( null == realValue ) {
					return;
				}
				if( !string.IsNullOrEmpty( itemName ) ) {
					itemName = EntityRefToPunctuaton( itemName );
				}

				SystemRegistry.SetValue( parentKey, itemName, realValue, valueType );
			}
			catch( Exception ex ) {
				ExceptionHandlerUtility.HandleSysException( ctx, ex );
			}
		}
	}
}
