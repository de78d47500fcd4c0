using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Keeps every public static field of Variables in PlayerPrefs under the field's own name, so
/// money, campaign stage, game ID, shop cards and settings survive a restart.
/// </summary>
public static class SavedVariables
{
	public static void SaveVariables ()
	{
		foreach (FieldInfo field in typeof(Variables).GetFields(BindingFlags.Public | BindingFlags.Static))
		{
			PlayerPrefs.SetString (field.Name, Convert.ToString (field.GetValue (null), CultureInfo.InvariantCulture));
		}
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Fields never saved keep their values.
	/// </summary>
	public static void Load ()
	{
		foreach (FieldInfo field in typeof(Variables).GetFields(BindingFlags.Public | BindingFlags.Static))
		{
			if (PlayerPrefs.HasKey (field.Name))
			{
				field.SetValue (null, Convert.ChangeType (PlayerPrefs.GetString (field.Name), field.FieldType, CultureInfo.InvariantCulture));
			}
		}
	}
}
