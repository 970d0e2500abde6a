/*
 * Controls the dialog for selling several items at once. It toggles its own object, stores an id
 * on the confirm button and fills the cost text, the text before and after the money icon, and the
 * confirm and cancel labels.
 */
using UnityEngine;

public class ItemSaleMultipleItemsScript : MonoBehaviour {

	public ButtonIdScript btn_confirm;
	public UILabel lbl_cost;
	public UILabel lbl_beforeMoneyIcon;
	public UILabel lbl_AfterMoneyIcon;
	public UILabel lbl_confirm;
	public UILabel lbl_cancel;
	
	public void ShowPanel(bool show)
	{
		this.gameObject.SetActive(show);
	}
	
	public void SetSaleConfirmBtnId(string id)
	{
		btn_confirm.id = id;
	}
	
	public void SetSaleCostLabel(string cost, string pre, string after)
	{
		lbl_cost.text = cost;
		lbl_beforeMoneyIcon.text = pre;
		lbl_AfterMoneyIcon.text = after;
	}
	
	public void SetConfirmAndCancelLabels(string confirm, string cancel) 
	{
		lbl_confirm.text = confirm;
		lbl_cancel.text = cancel;
	}
}
