using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Reads typed values out of the dictionaries the servers send. A missing key throws; a value of
/// another convertible type (an int for a double, say) is converted, any other type throws.
/// </summary>
internal static class Decode
{
	public static T Get<T>(IDictionary data, object key)
	{
		if (data.Contains(key) == false)
			throw new KeyNotFoundException("Missing key in server data: " + key);

		object value = data[key];
		if (value is T)
			return (T)value;

		return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
	}
}
