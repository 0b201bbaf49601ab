/*
 * Maps a .NET type to the DbType of a command parameter.
 */
using System;
using System.Data;

namespace Jalvarix.Lanvotor.Tools
{
	/// <summary>
	/// Převod typu .NET na DbType parametru.
	/// </summary>
	public class DbTypeConversion
	{
		public static DbType SystemType2SqlType(Type type)
		{
			switch (Type.GetTypeCode(type))
			{
				case TypeCode.Int32: return DbType.Int32;
				case TypeCode.DateTime: return DbType.DateTime;
				case TypeCode.Double: return DbType.Double;
				case TypeCode.Decimal: return DbType.Decimal;
				case TypeCode.Boolean: return DbType.Boolean;
				// Every type code not listed, such as Int64, Single, or Empty for a null type,
				// falls to DbType.String.
				default: return DbType.String;
			}
		}
	}
}
