using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The truck shop: slots 0 to 4 are trucks, slot 5 the trailer. The two arrow buttons step through
/// them and the buy button shows what buying the slot would do.
/// </summary>
public class truckShopManager : MonoBehaviour {
	public int i; // Slot shown
	public Text Price;
	public Text buyChangeBtn;
	public int currentTruck;
	public TruckSlot[] truckShop = new TruckSlot[6];

	/// <summary>
	/// +1 for the right arrow, -1 for the left one; wraps at both ends.
	/// </summary>
	public void ChangeSlot(int step){
		i += step;
		if (i >= truckShop.Length) {
			i = 0;
		}
		if (i < 0) {
			i = truckShop.Length - 1;
		}
		Price.text = "Price: " + truckShop [i].Price.ToString ();
		if (i == currentTruck) {
			buyChangeBtn.text = "SELECTED";
			buyChangeBtn.GetComponentInParent<Button> ().interactable = false;
		} else {
			// A price of 0 means the slot is already owned.
			if (truckShop [i].Price == 0) {
				buyChangeBtn.text = "SELECT";
			} else {
				buyChangeBtn.text = "BUY";
			}
			buyChangeBtn.GetComponentInParent<Button> ().interactable = true;
		}
	}

	[System.Serializable]
	public struct TruckSlot{
		public int Price;
	}
}
