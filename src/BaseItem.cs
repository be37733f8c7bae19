using UnityEngine;
/// <summary>
/// Item.cs - defines the object in the context of IAP
/// </summary>
public class BaseItem
{
	/// <summary>
	/// CurrencyType.cs - defines types of currency.
	/// </summary>
	public enum CurrencyType { Default, XP, Coins, Gems }

	/// <summary>
	/// The lock state is saved in PlayerPrefs under id + "_" + itemName, e.g. "gem1_Crown".
	/// Renaming either one loses the saved state.
	/// </summary>
	public string		id;					// Item Identification for related purchasers code
	public string 		itemName;			// Name of the item for UI
	public CurrencyType currencyType;		// Type of the corresponding currency
	public float 		price;				// Price of the item in corresponding currency
	
	public BaseItem () { }
	
	public BaseItem (
		 string 		id,
		 string 		itemName, 
		 CurrencyType 	currencyType,
		 float 			price,
		 bool 			isLocked
		) {
		this.id					= id;
		this.itemName			= itemName;
		this.currencyType		= currencyType;
		this.price				= price;
		// Assigning through the property writes to PlayerPrefs, subject to the setter's rule.
		this.isLocked			= isLocked;
	}

	

	public bool isLocked
	{
		get
		{
			// A missing key counts as locked. Only the exact string "True" means locked.
			if (string.Compare (PlayerPrefs.GetString(id + "_" + itemName, "True"), "True") == 0)
				return true;
			else 
				return false;
		}
		set
		{	
			bool _data;
			if (string.Compare (PlayerPrefs.GetString(id + "_" + itemName, "True"), "True") == 0)
				_data = true;
			else 
				_data = false;
			
			// True is written only while the item is still locked. Once saved as "False", setting
			// true changes nothing, so an unlock is never undone.
			if (value == true && _data == true)
			{
				PlayerPrefs.SetString(id + "_" + itemName, "True");
			}
			else if (value == false)
			{
				PlayerPrefs.SetString(id + "_" + itemName, "False");
			}
		}
	}
}
