/*
 * Drives a weapon selection display: a count readout made of a units digit, a tens digit and an
 * unlimited marker, plus a list of rock, rock throw, mine, flag and gun entries, each redrawn by
 * sending it a "mySetToggleState" message. setWeaponNum or setWeaponNum_manual stores a count in
 * aga and splits it into two digits. setWeaponIcon then records that count for the named weapon
 * and redraws the list and the main icon. The saved mine, flag and gun counts decide whether each
 * of those entries is drawn plain or "Off". setAllZero and Start clear the per-weapon digit
 * objects.
 */
using System;
using UnityEngine;

[Serializable]
public class weaponNum : MonoBehaviour
{
	/// <summary>
	/// Last count passed to setWeaponNum or setWeaponNum_manual, and the value an "On" or "OnNum"
	/// branch of setWeaponIcon copies into that weapon's count.
	/// </summary>
	public int aga;
	public GameObject unlimited;
	public GameObject num1;
	public GameObject num10;
	public GameObject icon;
	/// <summary>
	/// Units and tens digits of aga, cached so setWeaponIcon can send them to a weapon's digit
	/// objects.
	/// </summary>
	private int tmpNum1;
	private int tmpNum10;
	public GameObject List_rock;
	public GameObject List_rock_throw;
	public GameObject List_mine;
	public GameObject List_mine_num1;
	public GameObject List_mine_num10;
	public GameObject List_flag;
	public GameObject List_flag_num1;
	public GameObject List_flag_num10;
	public GameObject List_gun;
	public GameObject List_gun_num1;
	public GameObject List_gun_num10;
	/// <summary>
	/// Saved counts per weapon; a value above zero lets the entry return to its plain state after
	/// setWeaponIcon's opening reset, while zero leaves it "Off".
	/// </summary>
	public int mine_num = 0;
	public int flag_num = 0;
	public int gun_num = 0;
	
	// Use this for initialization
	public virtual void Start ()
	{
		// Per-weapon digits start hidden and are shown only once setWeaponIcon sees a positive
		// count for that weapon.
		List_mine_num1.active = false;
		List_mine_num10.active = false;
		List_flag_num1.active = false;
		List_flag_num10.active = false;
		List_gun_num1.active = false;
		List_gun_num10.active = false;
	}
	
	public virtual void WeaponNumEnd()
	{
		// Hides both readout digits and shows the marker, the reverse of setWeaponNum;
		// setUnlimited forwards here.
		num1.active = false;
		num10.active = false;
		unlimited.active = true;
	}
	
	public virtual void setAllZero()
	{
		List_mine_num1.active = false;
		List_mine_num10.active = false;
		// DontRequireReceiver lets these resets run even if an entry has no handler; the sends
		// elsewhere use the default, which requires a receiver.
		List_mine.SendMessage("mySetToggleState", "mineOff", SendMessageOptions.DontRequireReceiver);
		mine_num = 0;
		List_flag_num1.active = false;
		List_flag_num10.active = false;
		List_flag.SendMessage("mySetToggleState", "flagOff", SendMessageOptions.DontRequireReceiver);
		flag_num = 0;
		List_gun_num1.active = false;
		List_gun_num10.active = false;
		List_gun.SendMessage("mySetToggleState", "gunOff", SendMessageOptions.DontRequireReceiver);
		gun_num = 0;
	}
	
	/// <summary>
	/// Shows the count as two digits, so 123 shows as 23; counts of 100 or more wrap.
	/// </summary>
	public virtual void setWeaponNum(int tmp)
	{
		num1.active = true;
		num10.active = true;
		
		aga = tmp;
		// For 47 this gives 7 and 4; for 5 it gives 5 and 0, so a leading zero is sent to the tens
		// digit.
		tmpNum1 = aga % 10;
		tmpNum10 = aga % 100 / 10;
		
		// Digit objects take an int state, while list entries take string states.
		num1.SendMessage("mySetToggleState", tmpNum1);
		num10.SendMessage("mySetToggleState", tmpNum10);
		
		// A number and the unlimited marker are never shown together.
		UnlimitedEnd();
	}
	
	/// <summary>
	/// Stores the count and its digits without touching any display; setWeaponIcon reads them
	/// later.
	/// </summary>
	public virtual void setWeaponNum_manual(int tmp)
	{
		aga = tmp;
		tmpNum1 = aga % 10;
		tmpNum10 = aga % 100 / 10;
	}
	
	public virtual void setUnlimited() { WeaponNumEnd(); }
	
	/// <summary>
	/// Touches only the marker; the digit objects keep whatever state they had.
	/// </summary>
	public virtual void UnlimitedEnd() { unlimited.active = false; }
	
	/// <summary>
	/// Deselects mine, flag and gun first, then reselects by tmp. Counts of zero leave a weapon
	/// showing its "Off" state.
	/// </summary>
	public virtual void setWeaponIcon(string tmp)
	{
		// Every call starts with these three entries "Off", so each branch below has to restore
		// any counted weapon it wants drawn plain.
		List_mine.SendMessage("mySetToggleState", "mineOff");
		List_flag.SendMessage("mySetToggleState", "flagOff");
		List_gun.SendMessage("mySetToggleState", "gunOff");
		// The rock branches change no counts and read no digits, so they need no prior
		// setWeaponNum call.
		if (tmp == "rockOn") {
			List_rock.SendMessage("mySetToggleState", "rockOn");
			icon.SendMessage("mySetToggleState", "rockOn");
			// Weapons with stock go back to their plain state; empty ones keep "Off" from above.
			if (mine_num > 0) List_mine.SendMessage("mySetToggleState", "mine");
			if (flag_num > 0) List_flag.SendMessage("mySetToggleState", "flag");
			if (gun_num > 0) List_gun.SendMessage("mySetToggleState", "gun");
			List_rock_throw.SendMessage("mySetToggleState", "rock_throw");
		}
		else if (tmp == "rock_throw_On") {
			List_rock_throw.SendMessage("mySetToggleState", "rock_throw_On");
			icon.SendMessage("mySetToggleState", "rock_throw_On");
			if (mine_num > 0) List_mine.SendMessage("mySetToggleState", "mine");
			if (flag_num > 0) List_flag.SendMessage("mySetToggleState", "flag");
			if (gun_num > 0) List_gun.SendMessage("mySetToggleState", "gun");
			List_rock.SendMessage("mySetToggleState", "rock");
		}
		
		// Each "On" branch saves aga as that weapon's count, so setWeaponNum or
		// setWeaponNum_manual has to run first.
		if (tmp == "mineOn") {
			// mineOn, flagOn and gunOn select the weapon: they show its digits, set the main icon,
			// and set both rock entries back to their plain states.
			mine_num = aga;
			// A count of zero hides the digits and greys the weapon out instead of selecting it.
			if (aga > 0) {
				List_mine_num1.active = true;
				List_mine_num10.active = true;
				List_mine.SendMessage("mySetToggleState", "mineOn");
				icon.SendMessage("mySetToggleState", "mineOn");
				List_mine_num1.SendMessage("mySetToggleState", tmpNum1);
				List_mine_num10.SendMessage("mySetToggleState", tmpNum10);
				// Choosing a counted weapon sets both rock entries back to their unselected state.
				List_rock.SendMessage("mySetToggleState", "rock");
				List_rock_throw.SendMessage("mySetToggleState", "rock_throw");
				if (flag_num > 0) List_flag.SendMessage("mySetToggleState", "flag");
				if (gun_num > 0) List_gun.SendMessage("mySetToggleState", "gun");
			}
			else {
				// With a count of zero the weapon's digits are hidden and the main icon shows it
				// "Off", so the weapon is not selected.
				List_mine_num1.active = false;
				List_mine_num10.active = false;
				List_mine.SendMessage("mySetToggleState", "mineOff");
				icon.SendMessage("mySetToggleState", "mineOff");
			}
		}
		else if (tmp == "flagOn") {
			flag_num = aga;
			if (aga > 0) {
				List_flag_num1.active = true;
				List_flag_num10.active = true;
				List_flag.SendMessage("mySetToggleState", "flagOn");
				icon.SendMessage("mySetToggleState", "flagOn");
				List_flag_num1.SendMessage("mySetToggleState", tmpNum1);
				List_flag_num10.SendMessage("mySetToggleState", tmpNum10);
				List_rock.SendMessage("mySetToggleState", "rock");
				List_rock_throw.SendMessage("mySetToggleState", "rock_throw");
				if (mine_num > 0) List_mine.SendMessage("mySetToggleState", "mine");
				if (gun_num > 0) List_gun.SendMessage("mySetToggleState", "gun");
			}
			else {
				List_flag_num1.active = false;
				List_flag_num10.active = false;
				List_flag.SendMessage("mySetToggleState", "flagOff");
				icon.SendMessage("mySetToggleState", "flagOff");
			}
		}
		else if (tmp == "gunOn") {
			gun_num = aga;
			if (aga > 0) {
				List_gun_num1.active = true;
				List_gun_num10.active = true;
				List_gun.SendMessage("mySetToggleState", "gunOn");
				icon.SendMessage("mySetToggleState", "gunOn");
				List_gun_num1.SendMessage("mySetToggleState", tmpNum1);
				List_gun_num10.SendMessage("mySetToggleState", tmpNum10);
				List_rock.SendMessage("mySetToggleState", "rock");
				List_rock_throw.SendMessage("mySetToggleState", "rock_throw");
				if (mine_num > 0) List_mine.SendMessage("mySetToggleState", "mine");
				if (flag_num > 0) List_flag.SendMessage("mySetToggleState", "flag");
			}
			else {
				List_gun_num1.active = false;
				List_gun_num10.active = false;
				List_gun.SendMessage("mySetToggleState", "gunOff");
				icon.SendMessage("mySetToggleState", "gunOff");
			}
		}
		else if (tmp == "mineOnNum") {
			mine_num = aga;
			if (aga > 0) {
				List_mine_num1.active = true;
				List_mine_num10.active = true;
				// This overwrites the "mineOff" sent at the top; with aga 12 the mine entry shows
				// plain with digits 2 and 1.
				List_mine.SendMessage("mySetToggleState", "mine");
				List_mine_num1.SendMessage("mySetToggleState", tmpNum1);
				List_mine_num10.SendMessage("mySetToggleState", tmpNum10);
				if (flag_num > 0) List_flag.SendMessage("mySetToggleState", "flag");
				if (gun_num > 0) List_gun.SendMessage("mySetToggleState", "gun");
			}
			else {
				List_mine_num1.active = false;
				List_mine_num10.active = false;
				// A zero count still sends "Off" to the main icon here, unlike the positive case,
				// which leaves the icon alone.
				List_mine.SendMessage("mySetToggleState", "mineOff");
				icon.SendMessage("mySetToggleState", "mineOff");
			}
		}
		else if (tmp == "flagOnNum") {
			// flagOnNum follows mineOnNum with the flag objects, and restores mine and gun only if
			// their saved counts are positive.
			flag_num = aga;
			if (aga > 0) {
				List_flag_num1.active = true;
				List_flag_num10.active = true;
				List_flag.SendMessage("mySetToggleState", "flag");
				List_flag_num1.SendMessage("mySetToggleState", tmpNum1);
				List_flag_num10.SendMessage("mySetToggleState", tmpNum10);
				if (mine_num > 0) List_mine.SendMessage("mySetToggleState", "mine");
				if (gun_num > 0) List_gun.SendMessage("mySetToggleState", "gun");
			}
			else {
				List_flag_num1.active = false;
				List_flag_num10.active = false;
				List_flag.SendMessage("mySetToggleState", "flagOff");
				icon.SendMessage("mySetToggleState", "flagOff");
			}
		}
		else if (tmp == "gunOnNum") {
			// gunOnNum follows the same pattern with the gun objects, restoring mine and flag by
			// their saved counts.
			gun_num = aga;
			if (aga > 0) {
				List_gun_num1.active = true;
				List_gun_num10.active = true;
				List_gun.SendMessage("mySetToggleState", "gun");
				List_gun_num1.SendMessage("mySetToggleState", tmpNum1);
				List_gun_num10.SendMessage("mySetToggleState", tmpNum10);
				if (mine_num > 0) List_mine.SendMessage("mySetToggleState", "mine");
				if (flag_num > 0) List_flag.SendMessage("mySetToggleState", "flag");
			}
			else {
				List_gun_num1.active = false;
				List_gun_num10.active = false;
				List_gun.SendMessage("mySetToggleState", "gunOff");
				icon.SendMessage("mySetToggleState", "gunOff");
			}
		}
	}
	
	public virtual void Main () {}
}
