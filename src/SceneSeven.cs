/*
 * Scene-seven menu whose only own behavior is ignoring the back button.
 */
using UnityEngine;


public class SceneSeven : BaseMenu {
    public override void OnBackBtnPress() {
        //Do nothing
    }
}
