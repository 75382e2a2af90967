/*
 * Holds one panel's type and path; after Unity deserializes it, the saved type string is parsed
 * back into the enum field.
 */
using System;
using UnityEngine;

[Serializable]
public class UIPanelInfo : ISerializationCallbackReceiver
{
	[NonSerialized]
	public UIPanelType panelType;

	public string panelTypeString;

	public string path;

	public void candy2()
	{
	}

	public void OnAfterDeserialize()
	{
		// Enum.Parse throws if the string is not a UIPanelType name.
		UIPanelType panelType2 = (UIPanelType)Enum.Parse(typeof(UIPanelType), panelTypeString);
		panelType = panelType2;
	}

	public void OnBeforeSerialize()
	{
	}
}
