/*
 * Holds inspector references to three labels and three buttons and has no behaviour of its own.
 */
using UnityEngine;

public class ShareCommonScript : MonoBehaviour {

    public UILabel lbl_title;
    public UILabel lbl_middle;
    public UILabel lbl_confirm;
    public UIButton btn_close;
    public UIButton btn_confirm;
    public UIButton btn_cancel;

	// Use this for initialization
	void Start () {
	
	}
}
