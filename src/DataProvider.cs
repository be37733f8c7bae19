/*
 * Builds the teeth and character catalogues as string-keyed BaseItem dictionaries; each call
 * creates and fills a new dictionary.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
public static class DataProvider
{
    public static Dictionary<String,BaseItem> getTeethList()
	{
		Dictionary<String , BaseItem> baseItem = new Dictionary<String , BaseItem>();

        // Nine entries keyed "0" to "8", with the last constructor argument false only for the
        // first two. Dictionary.Add throws on a repeated key, so any new entry needs a unique key.
        baseItem .Add ("0", new BaseItem("0", "Teeth1", BaseItem.CurrencyType.Default, 0, false));
        baseItem.Add("1", new BaseItem("1", "Teeth2", BaseItem.CurrencyType.Default, 0, false));
        baseItem.Add("2", new BaseItem("2", "Teeth3", BaseItem.CurrencyType.Default, 0, true));
        baseItem.Add("3", new BaseItem("3", "Teeth4", BaseItem.CurrencyType.Default, 0, true));
        baseItem.Add("4", new BaseItem("4", "Teeth5", BaseItem.CurrencyType.Default, 0, true));
        baseItem.Add("5", new BaseItem("5", "Teeth6", BaseItem.CurrencyType.Default, 0, true));
        baseItem.Add("6", new BaseItem("6", "Teeth7", BaseItem.CurrencyType.Default, 0, true));
        baseItem.Add("7", new BaseItem("7", "Teeth8", BaseItem.CurrencyType.Default, 0, true));
        baseItem.Add("8", new BaseItem("8", "Teeth9", BaseItem.CurrencyType.Default, 0, true));
		return baseItem;
	}

    public static Dictionary<String,BaseItem> getCharacterList()
	{
		Dictionary<String , BaseItem> baseItem = new Dictionary<String , BaseItem>();
		baseItem .Add ("0", new BaseItem("Character", "Character", BaseItem.CurrencyType.Default, 0, false));
		return baseItem;
	}

}
