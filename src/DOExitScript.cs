/*
 * Quits the application in any frame where Escape is pressed.
 */
using UnityEngine;

public class DOExitScript : MonoBehaviour {

	#region Events

	private void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
	}

	#endregion

}
