using UnityEngine;

public class SelectionScene : MonoBehaviour {
	// The device buttons of level 1: the choice is read by LoadingScene, which opens the device's level.
	public void device1()
	{
		GameManager.Instance.SelectionJ = 1;
		Application.LoadLevel(2);
	}
	public void device2()
	{
		GameManager.Instance.SelectionJ = 2;
		Application.LoadLevel(2);
	}
}
