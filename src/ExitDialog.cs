/*
 * Slides a dialog in and out and locks the menu behind it. Holding Escape tweens this object to
 * the origin, sets GameManager.b_ExitDialogEnable and disables the rate_us, play and more buttons.
 * BtnYes quits the application, while BtnNo and BtnRate reverse those steps.
 */
using UnityEngine;

public class ExitDialog : MonoBehaviour {

	void Update () {
	
		// GetKey is true on every frame the key is held, so the tween, flag and button lookups
		// below run again on each of those frames.
		if(Input.GetKey(KeyCode.Escape))
		{
		iTween.MoveTo(this.gameObject,
				iTween.Hash("position", new Vector3(0 , 0, 0 ),
				"easeType",iTween.EaseType.easeOutQuad,
				"time", 0.3f, 
				"oncomplete", string.Empty, 
				"oncompletetarget", this.gameObject)); 
				
				GameManager.Instance.b_ExitDialogEnable = true;
				GameObject.Find("rate_us").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find("play").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find("more").GetComponent<tk2dButton>().enabled=false;
		}
		}
		
		
		void BtnYes()
		{
		Application.Quit();
		}
		
		
		void BtnNo()
		{
		GameManager.Instance.b_ExitDialogEnable = false;
		// Moves the dialog off to x = 10 over 0.3 s, then hands input back to the three buttons
		// that Update disabled.
		iTween.MoveTo(this.gameObject,
				iTween.Hash("position", new Vector3(10 , 0, 0 ),
				"easeType",iTween.EaseType.easeOutQuad,
				"time", 0.3f, 
				"oncomplete", string.Empty, 
				"oncompletetarget", this.gameObject)); 
				
				GameObject.Find("rate_us").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("play").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("more").GetComponent<tk2dButton>().enabled=true;
		}
		
		
		void BtnRate()
		{
		// Performs the same steps as BtnNo: it clears the flag, slides the dialog out and
		// re-enables the buttons.
		GameManager.Instance.b_ExitDialogEnable = false;
		iTween.MoveTo(this.gameObject,
				iTween.Hash("position", new Vector3(10 , 0, 0 ),
				"easeType",iTween.EaseType.easeOutQuad,
				"time", 0.3f, 
				"oncomplete", string.Empty, 
				"oncompletetarget", this.gameObject)); 
				
				GameObject.Find("rate_us").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("play").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("more").GetComponent<tk2dButton>().enabled=true;
		}
		

}
