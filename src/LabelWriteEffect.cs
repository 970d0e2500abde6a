/*
 * Types a label's text out over time. ResetUI must run first: it moves the label's text into
 * mText, empties the label and sets v to 1/char_ms seconds. Update calls AddText whenever more
 * than v seconds have passed. AddText appends the next character, or a run that starts with '[' or
 * '\\' as one chunk, widens the background, and shows the continue button once all the text is
 * written.
 */
using UnityEngine;

public class LabelWriteEffect : MonoBehaviour
{
	public UISprite	bGSprite;
	public UIButton continueBtn;
	
	private UILabel mLabel;
	private string mText;

	//每秒写入字数
	public int char_ms = 15;
	private bool canAdd = true;

	//当前写入字数
	private int mOffest;

	//计时
	private float time;

	//写入时间间隔
	private float v;

	public void ResetUI()
	{
		bGSprite.width = 75;
		time = 0;
		mOffest = 0;
		mLabel = GetComponent<UILabel>();
		mText = mLabel.text;
		mLabel.text = string.Empty;
		v = 1f / char_ms;
	}
	
	// Update is called once per frame
	void Update ()
	{
		time += Time.deltaTime;
		if (time > v)
		{
			AddText();
			time = 0;
		}
	
	}

	void AddText()
	{
		if (mOffest < mText.Length)
		{
			string comText = string.Empty;

			mOffest++;
			if (mText.ToCharArray()[mOffest - 1] == '[')
			{
				int i = 0;
				for (int j = mOffest - 1; j < mText.Length; j++)
				{
					comText += mText.ToCharArray()[j].ToString();
					i++;
					if (i == 9)
					{
						mOffest += 8;
						break;
					}
				}
				if (i < 9)
				{
					mOffest += i - 1;
				}
			}
			else if (mText.ToCharArray()[mOffest - 1] == '\\')
			{
				int i = 0;
				
				for (int j = mOffest - 1; j < mText.Length; j++)
				{
					comText += mText.ToCharArray()[j].ToString();
					i++;
					if (i == 3)
					{
						mOffest += 2;
						break;
					}
				}
			}
			else
			{
				comText =  mText.ToCharArray()[mOffest - 1].ToString();
			}

			mLabel.text += comText;


			if (mOffest == mText.Length)
			{
				continueBtn.gameObject.SetActive(true);
			}

		}
		// From 75 the width grows by 20 per tick, whether or not text remains; 395 still passes
		// the check, so the width ends at 415.
		if (bGSprite.width < 400)
		{
			bGSprite.width += 20;
		}

	}
}
