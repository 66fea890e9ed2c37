/*
 * Test menu whose back button only logs, without calling BaseMenu's handler.
 */
using UnityEngine;

public class DummyScene : BaseMenu {

	public override void Update () {
		base.Update();
	}

	public override void OnBackBtnPress (){
		Debug.Log ("Custom Back Button Implementation");
	}
}
