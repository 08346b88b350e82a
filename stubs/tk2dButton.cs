// Stand-in for 2D Toolkit's button (tk2dButton): the scene sets its target object and message
// name; a tap sends that message to the target, only while the button is enabled.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "";

	void OnMouseUp()
	{
		if (enabled && targetObject != null && messageName != "") targetObject.SendMessage(messageName);
	}
}
